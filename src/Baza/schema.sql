create table KONTA (
	KONTO varchar(20) not null primary key,
	NAZIV varchar(60)
);
create table GK (
	ID integer not null primary key,
	DATUM date not null,
	KONTO varchar(20) not null,
	PKONTO varchar(20)
);
