CREATE TABLE Forms (FormId serial PRIMARY KEY, PageUrl varchar(200));
CREATE TABLE WebBanners (BannerId serial PRIMARY KEY, FormId int REFERENCES Forms, ImageUrl varchar(200));
CREATE TABLE EventsMaster (EventId serial PRIMARY KEY, EventName varchar(200), ImageUrl varchar(200));
INSERT INTO Forms (PageUrl) VALUES ('~/UI/Pages/Alravan-MediaGallery.aspx');
