-- The answer database that Common opens as StartupPath\Data\SZDZDB.db3; the build makes it from this file.
CREATE TABLE test (
    FileId INTEGER,
    SectionId INTEGER,
    AttachFileName TEXT,
    FileData BLOB
);
CREATE TABLE SZDZDBKeyS (
    Command TEXT,
    IsOfficialFile_12 INTEGER,
    BaseFileName TEXT,
    Value TEXT,
    ErrorHint TEXT
);
