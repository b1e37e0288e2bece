CREATE TABLE WebService (
	Webservice nvarchar(50) NOT NULL PRIMARY KEY,
	Freq int,
	ErrorEmail nvarchar(100),
	FromAddress nvarchar(100),
	SenderAccount nvarchar(100),
	SenderPassword nvarchar(100),
	SMTPServer nvarchar(100),
	Inbox nvarchar(255),
	Outbox nvarchar(255),
	FileName nvarchar(255),
	Delimiter nvarchar(3),
	EnableSSL bit,
	RowsToSkip int,
	PurgeTable bit NOT NULL DEFAULT 0,
	Stations2Purge nvarchar(200),
	EnableEmailNotifications bit NOT NULL DEFAULT 0
);
INSERT INTO WebService (Webservice) VALUES ('BinUpdater');
CREATE TABLE Helix (
	MyNo int,
	Description nvarchar(100),
	MyCount int
);
