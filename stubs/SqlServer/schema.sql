-- Schema of the SQL Server stand-in (PostgreSQL): the tables that the queries of Migrate,
-- DatabaseUtil's callers and ProjectImages read, with the columns worked out from those reads,
-- and the stored procedures and functions they call as PostgreSQL functions. Everything lives
-- in schema dbo; the stand-in's connections search dbo first. A store file adds the rows.
create schema if not exists dbo;
set search_path = dbo, public;

create table MasterType (MasterTypeID uuid primary key, NameTxt text not null unique);
create table DatabaseVersion (VersionTxt text not null, InsertDT timestamp not null default now());

create table Settings (SettingsID uuid primary key, EntityID uuid, MasterTypeID uuid, SettingsXML text,
	InsertDT timestamp, UpdateDT timestamp);

create table Customer (CustomerID uuid primary key, FirstNameTxt text, LastNameTxt text, CompanyNameTxt text,
	NotesTxt text, DefaultMailingAddressID uuid, DefaultPhoneID uuid, DefaultEmailID uuid,
	InsertDT timestamp, UpdateDT timestamp);
create table Address (AddressID uuid primary key, EntityID uuid, Address1Txt text, Address2Txt text,
	CityTxt text, StateTxt text, PostalCodeTxt text, InsertDT timestamp);
create table Phone (PhoneID uuid primary key, EntityID uuid, PhoneNumberTxt text, InsertDT timestamp);
create table Email (EmailID uuid primary key, EntityID uuid, AddressTxt text, InsertDT timestamp);

create table Company (CompanyID uuid primary key, CompanyNameTxt text, NotesTxt text, ShortNameTxt text,
	PrefixTxt text, SubscriptionLevelID uuid, InsertDT timestamp, UpdateDT timestamp, InsertByID uuid);
create table Product (ProductID uuid primary key, BusinessSpaceID uuid, ManufacturerID uuid, VendorID uuid,
	DescriptionTxt text, LocationTxt text, UnavailableBool boolean, DiscontinuedBool boolean,
	ParentProductCategoryID uuid, Width double precision, Height double precision,
	InsertDT timestamp, UpdateDT timestamp, UnitOfMeasureID uuid, LocationID uuid,
	QuantityOnHandFloat double precision, MinimumOrderQtyFloat double precision,
	ThicknessFloat double precision, PackageQuantityFloat double precision, NotesTxt text,
	SecondaryWidth double precision, SecondaryHeight double precision, RGB integer,
	SecondaryRGB integer, OrdinalInt integer, InventoryTypeID uuid, InsertByID uuid);
create table Sku (SkuID uuid primary key default gen_random_uuid(), ProductID uuid not null, SKUTxt text,
	SKUTypeID uuid);
create table ProductProductCategory (ProductID uuid not null, ProductCategoryID uuid not null,
	primary key (ProductID, ProductCategoryID));

create table ContentCategory (ContentCategoryID uuid primary key, NameTxt text);
create table Content (ContentID uuid primary key, CategoryID uuid, DataTxt text, InsertDT timestamp,
	UpdateDT timestamp, InsertByID uuid);

create table Project (ProjectID uuid primary key, DescriptionTxt text, FileContents text,
	InsertDT timestamp, UpdateDT timestamp, ProjectTypeID uuid, UnitOfMeasureID uuid,
	OutsideWidthFloat double precision, OutsideHeightFloat double precision, OutsideShapeID uuid,
	InsertByID uuid);
create table TicketProduct (TicketProductID uuid primary key default gen_random_uuid(), TicketID uuid not null,
	ProductID uuid, LayerInt integer, CategoryID uuid, RegionID uuid, LayerColorInt integer,
	InsertDT timestamp, UpdateDT timestamp);
create table ProjectSnapshot (ProjectSnapshotID uuid primary key default gen_random_uuid(), ProjectID uuid not null,
	ProjectXML text, OutsideWidthFloat double precision, OutsideHeightFloat double precision,
	InsertDT timestamp, UpdateDT timestamp);

create table NestingLayout (NestingLayoutID uuid primary key, DescriptionTxt text, LayoutXml text,
	UnitOfMeasureID uuid, InsertDT timestamp, UpdateDT timestamp);
create table NestingProject (NestingProjectID uuid primary key, NestingLayoutID uuid not null, ProjectID uuid,
	PathStringTxt text, TotalLayersInt integer, InsertDT timestamp);
create table NestingSheet (NestingSheetID uuid primary key, NestingLayoutID uuid not null, IndexInt integer,
	WidthFloat double precision, HeightFloat double precision, ProductID uuid);
create table NestingLayer (NestingLayerID uuid primary key, NestingProjectID uuid, NestingSheetID uuid,
	LayerTypeID uuid, PathStringTxt text, LayerIndexInt integer, XPosFloat double precision,
	YPosFloat double precision, RotationFloat double precision, CutIndexInt integer, CopyIndexInt integer);

create table Image (ImageID uuid primary key, EntityID uuid, DescriptionTxt text, ImageTypeID uuid,
	ScaleFloat double precision, ExtensionTxt text, ImageBin bytea, InsertDT timestamp,
	UpdateDT timestamp, InsertByID uuid);

-- dbo.MTIBN(name): the ID of the master type of that name.
create function MTIBN(text) returns uuid language sql stable as
	$$ select m.MasterTypeID from dbo.MasterType m where m.NameTxt = $1 $$;

create function GetDatabaseVersion() returns table ("VersionTxt" text) language sql stable as
	$$ select v.VersionTxt from dbo.DatabaseVersion v order by v.InsertDT desc limit 1 $$;

-- Image procedures of ProjectImages: the parameter names are the callers' (@ImageId, @SKUTxt).
create function ImageNoBlobByImageID_s(ImageId uuid)
	returns table ("ImageID" uuid, "DescriptionTxt" text, "ExtensionTxt" text) language sql stable as
	$$ select i.ImageID, i.DescriptionTxt, i.ExtensionTxt from dbo.Image i where i.ImageID = $1 $$;

create function ImageByImageID_s(ImageId uuid) returns table ("ImageID" uuid, "ImageBin" bytea)
	language sql stable as
	$$ select i.ImageID, i.ImageBin from dbo.Image i where i.ImageID = $1 $$;

create function ImageBySKU_s(SKUTxt text) returns table ("ImageID" uuid) language sql stable as
	$$ select i.ImageID from dbo.Image i join dbo.Sku s on s.ProductID = i.EntityID
		where s.SKUTxt = $1 order by i.InsertDT desc $$;
