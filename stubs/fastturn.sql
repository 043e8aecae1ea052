-- Stands in for the SQL Server databases Short_Term_Data and Precision_App_Config: the tables FastTurnBuddy reads, for SQLite.
CREATE TABLE FastTurn_Progress (
    DealerID INTEGER NOT NULL,
    DealerCode TEXT NOT NULL,
    VehicleName TEXT NOT NULL,
    Message TEXT NULL,
    PreDownloaded INTEGER NOT NULL,
    CurDownloaded INTEGER NOT NULL,
    Imported INTEGER NOT NULL,
    Compiled INTEGER NOT NULL,
    PRIMARY KEY (DealerCode, VehicleName)
);

CREATE TABLE FastTurn_Comp_Problems (
    Id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
    DealerCode TEXT NOT NULL,
    DealerName TEXT NOT NULL,
    CompilationFile TEXT NOT NULL,
    VehicleName TEXT NOT NULL,
    Message TEXT NOT NULL,
    UpdatedOn TEXT NULL
);

CREATE TABLE Dealer (
    DealerID INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
    UseGlobalPassword INTEGER NOT NULL,
    Enabled INTEGER NOT NULL,
    DealerName TEXT NOT NULL,
    DealerCodes TEXT NULL,
    UserName TEXT NOT NULL,
    Password TEXT NULL,
    PasswordExpired INTEGER NOT NULL,
    UpdatedOn TEXT NULL
);
