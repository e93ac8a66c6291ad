-- Settings database (Kullanici.MsSQL): the firm that Fonksiyon.FirmaYaz reads.
CREATE TABLE Ayarlar (
    Firma NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Ayarlar (Firma) VALUES (N'001, ORNEK')
GO
