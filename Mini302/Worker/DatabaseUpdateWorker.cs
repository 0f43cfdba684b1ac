/*
 * Brings the connected database schema up to version 13 one step at a time. Progress is recorded
 * in a one-column version table, and its highest value counts as the current version.
 * UpdateToLatestVersion reads that version, runs the single step method that matches it, then
 * re-reads the version and repeats until 13 is reached or a pass leaves the number unchanged.
 * Steps issue raw SQL through RunSqlCommand, which opens a fresh context and connection for each
 * statement and turns any exception into false. A successful step appends its new number through
 * SetDatabaseVersion, except step 9, whose number the caller records. Some steps also migrate
 * existing rows, and steps 10 to 13 end the process when they fail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pin.Tools;

namespace Pin.Mini302.Worker
{
    /// <summary>
    /// Holds no instance state: every method creates its own Mini302Context with argument false and
    /// disposes it, so one step sees another step's changes only through what has already been
    /// committed to the database.
    /// </summary>
    public class DatabaseUpdateWorker
    {
        /// <summary>
        /// The code here only ever inserts rows into this table, one per recorded version, and the
        /// current version is the maximum of VersionColumnName.
        /// </summary>
        private const string UpdateTableName = "PINDBSVERSION";
        private const string VersionColumnName = "DBSVERSION";

        #region Öffentliche Methoden

        /// <summary>
        ///     Aktualisiert die verbundene Datenbank auf die neueste verfügbare Version
        /// </summary>
        public void UpdateToLatestVersion()
        {
            // The target 13 appears here as a literal and again in the while condition. Adding a
            // step means raising both, adding an if branch for the previous number and writing a
            // new UpdateToVersionNN method.
            TordaLia.Logger.Info(string.Format("DatabaseUpdateWorker Start UpdateToVersion auf Version {0}", 13));
            // GetDatabaseVersion creates the version table and a 0 row when needed, so a database
            // that has never been versioned starts at 0 and receives every step.
            var dbsVersion = GetDatabaseVersion();
            TordaLia.Logger.Info(string.Format("Vorhandene Version {0}", dbsVersion));

            // Only one branch runs per pass, because dbsVersion is not changed inside the chain of
            // ifs. For example, starting at 2, the first pass runs UpdateToVersion03, which
            // records 3; the re-read returns 3, and the next pass runs UpdateToVersion04.
            while (dbsVersion < 13)
            {
                // The return value is not checked here. UpdateToVersion01 logs a failed index
                // creation but still records version 1 and returns true, so this step cannot stop
                // the chain.
                if (dbsVersion == 0)
                {
                    UpdateToVersion01();
                }
                if (dbsVersion == 1)
                {
                    // For steps 2 to 9, a failure only shows a message box. The failing step
                    // records no new version, so the re-read at the end of the pass finds the same
                    // number and the loop breaks, leaving all later steps unrun.
                    if (!UpdateToVersion02())
                    {
                        MessageBox.Show("Fehler beim Aktualisieren der Datenbank auf Version 2.", Application.ProductName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (dbsVersion == 2)
                {
                    if (!UpdateToVersion03())
                    {
                        MessageBox.Show("Fehler beim Aktualisieren der Datenbank auf Version 3.", Application.ProductName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (dbsVersion == 3)
                {
                    if (!UpdateToVersion04())
                    {
                        MessageBox.Show("Fehler beim Aktualisieren der Datenbank auf Version 4.", Application.ProductName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (dbsVersion == 4)
                {
                    if (!UpdateToVersion05())
                    {
                        MessageBox.Show("Fehler beim Aktualisieren der Datenbank auf Version 5.", Application.ProductName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (dbsVersion == 5)
                {
                    if (!UpdateToVersion06())
                    {
                        MessageBox.Show("Fehler beim Aktualisieren der Datenbank auf Version 6.", Application.ProductName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (dbsVersion == 6)
                {
                    if (!UpdateToVersion07())
                    {
                        MessageBox.Show("Fehler beim Aktualisieren der Datenbank auf Version 7.", Application.ProductName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (dbsVersion == 7)
                {
                    if (!UpdateToVersion08())
                    {
                        MessageBox.Show("Fehler beim Aktualisieren der Datenbank auf Version 8.", Application.ProductName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (dbsVersion == 8)
                {
                    if (!UpdateToVersion09())
                    {
                        MessageBox.Show("Fehler beim Aktualisieren der Datenbank auf Version 9.", Application.ProductName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
						// UpdateToVersion09 writes no version row itself, not even when it skips
						// work on a non-CE database or finds ntext already in place. Any true
						// result is therefore recorded as 9 here.
						SetDatabaseVersion(9);
                    }
                }
                if (dbsVersion == 9)
                {
                    if (!UpdateToVersion10())
                    {
                        MessageBox.Show("Fehler beim Aktualisieren der Datenbank auf Version 10.", Application.ProductName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // From step 10 on, a failure shows the message and then terminates the
                        // whole process with exit code 99, so the application does not continue
                        // after a failed step.
                        Environment.Exit(99);
                    }
                }
                if (dbsVersion == 10)
                {
                    if (!UpdateToVersion11())
                    {
                        MessageBox.Show("Fehler beim Aktualisieren der Datenbank auf Version 11.", Application.ProductName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Environment.Exit(99);
                    }
                }
                if (dbsVersion == 11)
                {
                    if (!UpdateToVersion12())
                    {
                        MessageBox.Show("Fehler beim Aktualisieren der Datenbank auf Version 12.", Application.ProductName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Environment.Exit(99);
                    }
                }
                if (dbsVersion == 12)
                {
                    if (!UpdateToVersion13())
                    {
                        MessageBox.Show("Fehler beim Aktualisieren der Datenbank auf Version 13.", Application.ProductName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Environment.Exit(99);
                    }
                    // This is reached only after UpdateToVersion13 succeeded, because a failure
                    // has already exited. The user is informed before KostentraegerEinleseWorker
                    // runs, since the re-read starts as soon as the box is closed.
                    MessageBox.Show("Für dieses Update müssen jetzt die aktuellen Kostenträgerdateien neu eingelesen werden. Der Einlesevorgang startet, sobald Sie \"OK\" klicken.", Application.ProductName,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    new KostentraegerEinleseWorker().Aktualisieren(true);
                }

                // The loop advances by re-reading the database rather than by the step's return
                // value. An unchanged version means the step failed or recorded nothing, and
                // breaking prevents retrying the same step forever.
                var previousVersion = dbsVersion;
                dbsVersion = GetDatabaseVersion();
                if (dbsVersion == previousVersion)
                {
                    break;
                }
            }
        }

        #endregion

        #region Private Methoden

        /// <summary>
        /// Adds an index on Kostentraeger.IkNummer. Unlike the other steps, it always records
        /// version 1 and returns true, whether or not the CREATE INDEX succeeded.
        /// </summary>
        private bool UpdateToVersion01()
        {
            if (!RunSqlCommand("create index IX_Iknummer on Kostentraeger(IkNummer)"))
            {
                TordaLia.Logger.Error("Fehler beim Datenbankupdate auf Version 1");
            }
            SetDatabaseVersion(1);
            return true;
        }

        private bool UpdateToVersion02()
        {
            // One ALTER adds all twelve columns. The bit columns get default 0 so existing kopf
            // rows satisfy NOT NULL, while the int columns stay nullable and start empty.
            var sql =
                @"alter table kopf add Rezept_VdekGrundKrankheit bit not null default 0, Rezept_VdekGrundUnfall bit not null default 0, Rezept_VdekGrundKrieg bit not null default 0, Rezept_VdekErstVersorgung bit not null default 0, Rezept_VdekFolgeVersorgung bit not null default 0, Rezept_VdekLanghaar bit not null default 0, Rezept_VdekLetzteVersorgungMonat int null, Rezept_VdekLetzteVersorgungJahr int null, Rezept_VdekRezeptLiegtVor bit not null default 0, Rezept_VdekUnbrauchbar bit not null default 0, Rezept_VdekAlterMonate int null, Rezept_VdekAlterJahre int null";
            if (!RunSqlCommand(sql))
            {
                TordaLia.Logger.Error("Fehler beim Datenbankupdate auf Version 2");
                return false;
            }
            SetDatabaseVersion(2);
            return true;
        }

        /// <summary>
        /// Runs its statements in sequence, each committed separately on its own connection. If a
        /// statement fails, the method returns false with the earlier statements already applied,
        /// and the recorded version stays at 2.
        /// </summary>
        private bool UpdateToVersion03()
        {
            // Each identifier is wrapped in bracket characters by concatenation. The result is a
            // plain CREATE TABLE for PinBenutzer with BenutzerId as its identity column; the key
            // is added by the next statement.
            string sql =
                @"CREATE TABLE " + '[' + @"PinBenutzer" + ']' + @"(" + '[' + @"BenutzerId" + ']' + @" [int] IDENTITY(1,1) NOT NULL," + '[' +
                @"ParentId" + ']' + @" [int] NULL," + '[' + @"IstGruppe" + ']' + @" [bit] NOT NULL," + '[' + @"IstAdmin" + ']' +
                @" [bit] NOT NULL," + '[' + @"UseWindowsPassword" + ']' + @" [bit] NOT NULL," + '[' + @"Name" + ']' + @" [nvarchar](250) NULL," + '[' +
                @"Anmeldename" + ']' + @" [nvarchar](50) NULL," + '[' + @"Kurzzeichen" + ']' + @" [nvarchar](50) NULL," + '[' + @"Telefon" + ']' +
                @" [nvarchar](50) NULL," + '[' + @"Telefax" + ']' + @" [nvarchar](50) NULL," + '[' + @"Email" + ']' + @" [nvarchar](100) NULL," + '[' +
                @"KennwortHash" + ']' + @" [nvarchar](250) NULL," + '[' + @"AnDat" + ']' + @" [datetime] NULL," + '[' + @"ChDat" + ']' +
                @" [datetime] NULL," + '[' + @"DlDat" + ']' + @" [datetime] NULL," + '[' + @"AnUserId" + ']' + @" [int] NULL," + '[' + @"ChUserId" +
                ']' + @" [int] NULL," + '[' + @"DlUserId" + ']' + @" [int] NULL," + '[' + @"Version" + ']' + @" [int] NOT NULL)";
            if (!RunSqlCommand(sql))
            {
                TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 3 ({0})", sql));
                return false;
            }
            sql = @"ALTER TABLE " + '[' + @"PinBenutzer" + ']' + @" ADD CONSTRAINT " + '[' + @"PK__PinBenutzer" + ']' +
                  @" PRIMARY KEY (" + '[' + @"BenutzerId" + ']' + @")";
            if (!RunSqlCommand(sql))
            {
                TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 3 ({0})", sql));
                return false;
            }

            // Existing Person rows receive MandantId 1 through the column default.
            sql = "ALTER TABLE " + '[' + @"Person" + ']' + " ADD MandantId int not null default 1";
            if (!RunSqlCommand(sql))
            {
                TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 3 ({0})", sql));
                return false;
            }
            sql = "ALTER TABLE " + '[' + "PelnelixDateiNummer" + ']' + " ADD IkAbsender int not null default 0";
            if (!RunSqlCommand(sql))
            {
                TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 3 ({0})", sql));
                return false;
            }
            // The IK is read only after the IkAbsender column exists. A result of 0 means it could
            // not be read, and in that case IkAbsender, IkMandant and the other new IK columns
            // keep their default 0.
            var ikHauptMandant = GetHauptMandantIk();
            if (ikHauptMandant > 0)
            {
                if (!RunSqlCommand(string.Format("UPDATE " + '[' + "PelnelixDateiNummer" + ']' + " set IkAbsender = {0}", ikHauptMandant)))
                {
                    TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 3 ({0})", sql));
                    return false;
                }
            }

            sql = "ALTER TABLE " + '[' + "KostentraegerNormalbetrieb" + ']' + " ADD IkMandant int not null default 0";
            if (!RunSqlCommand(sql))
            {
                TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 3 ({0})", sql));
                return false;
            }
            // The && short-circuits: with no IK the UPDATE is skipped and the step continues. The
            // same pattern fills AnnahmestellenUeberschreibung below.
            if (ikHauptMandant > 0 && !RunSqlCommand(string.Format("UPDATE [KostentraegerNormalbetrieb] set IkMandant = {0}", ikHauptMandant)))
            {
                TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 3 ({0})", sql));
                return false;
            }

            sql = "ALTER TABLE " + '[' + "AnnahmestellenUeberschreibung" + ']' + " ADD IkMandant int not null default 0";
            if (!RunSqlCommand(sql))
            {
                TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 3 ({0})", sql));
                return false;
            }
            if (ikHauptMandant > 0 && !RunSqlCommand(string.Format("UPDATE [AnnahmestellenUeberschreibung] set IkMandant = {0}", ikHauptMandant)))
            {
                TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 3 ({0})", sql));
                return false;
            }
            SetDatabaseVersion(3);
            return true;
        }

        private bool UpdateToVersion04()
        {
            // Statements run in array order and stop at the first failure. Version 4 is recorded
            // only after all of them have succeeded.
            var sqlStatements = GetUpdate04SqlCommands();
            foreach (var sqlStatement in sqlStatements)
            {
                if (!RunSqlCommand(sqlStatement))
                {
                    TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 4 ({0})", sqlStatement));
                    return false;
                }
            }
            SetDatabaseVersion(4);
            return true;
        }

        /// <summary>
        /// The order matters. Each table is created before its primary key, and the EkvPosition
        /// foreign key and the IX_Rezept index both refer to table Ekv, which must already exist
        /// because it is not created here.
        /// </summary>
        private string[] GetUpdate04SqlCommands()
        {
            return new[]
                       {
                           //EkvMail
                           @"CREATE TABLE [EkvMail] ([EkvMailId] int IDENTITY (1,1) NOT NULL, [EgekoNummer] nvarchar(4000) NULL, [EgekoMailKey] nvarchar(4000) NULL, [VersandDatum] datetime NULL, [LeseDatum] datetime NULL, [Absender] nvarchar(200) NULL, [Empfaenger] nvarchar(200) NULL, [NachtrichtenTyp] nvarchar(4000) NULL, [Titel] nvarchar(4000) NULL, [Text] ntext NULL, [AnDat] datetime NULL, [ChDat] datetime NULL, [DlDat] datetime NULL, [AnUser] int NULL, [ChUser] int NULL, [DlUser] int NULL, [Automatisch] bit NOT NULL, [AlteIntNo] int NULL)",
                           @"ALTER TABLE [EkvMail] ADD CONSTRAINT [PK__EkvMail] PRIMARY KEY ([EkvMailId])",
                           // EkvPosition
                           @"CREATE TABLE [EkvPosition] ([EkvPositionId] int IDENTITY (1,1) NOT NULL, [EkvId] int NULL, [KvPositionsdaten_PosNo] int NOT NULL, [KvPositionsdaten_ZuschlagProzent] numeric(18,2) NOT NULL, [KvPositionsdaten_ZuzahlungBetrag] numeric(18,2) NOT NULL, [KvPositionsdaten_EigenAnteilBetrag] numeric(18,2) NOT NULL, [KvPositionsdaten_EinzelPreisBrutto] numeric(18,2) NOT NULL, [KvPositionsdaten_EinzelPreisNetto] numeric(18,2) NOT NULL, [KvPositionsdaten_MwstInklusive] bit NOT NULL, [KvPositionsdaten_MwstSatzProzent] numeric(18,2) NOT NULL, [KvPositionsdaten_Menge] numeric(18,2) NOT NULL, [KvPositionsdaten_IdentNummer] int NOT NULL, [KvPositionsdaten_HimiNummer] nvarchar(4000) NULL, [KvPositionsdaten_Pzn] nvarchar(4000) NULL, [KvPositionsdaten_LeistungsKennzeichen] nvarchar(4000) NULL, [KvPositionsdaten_VersorgungVon] datetime NOT NULL, [KvPositionsdaten_VersorgungBis] datetime NOT NULL, [KvPositionsdaten_Beschreibung] nvarchar(4000) NULL, [KvPositionsdaten_PelnelixGruppenSchluessel] nvarchar(4000) NULL, [KvPositionsdaten_KeineProduktBesonderheiten] bit NOT NULL, [AnDat] datetime NULL, [ChDat] datetime NULL, [DlDat] datetime NULL, [AnUser] int NULL, [ChUser] int NULL, [DlUser] int NULL, [Automatisch] bit NOT NULL, [AlteIntNo] int NULL, [Ekv_EkvId] int NULL)",
                           @"ALTER TABLE [EkvPosition] ADD CONSTRAINT [PK__EkvPosition] PRIMARY KEY ([EkvPositionId])",
                           @"ALTER TABLE [EkvPosition] ADD CONSTRAINT [EkvPosition_Ekv] FOREIGN KEY ([Ekv_EkvId]) REFERENCES [Ekv]([EkvId]) ON DELETE NO ACTION ON UPDATE NO ACTION",
                           // Ekv
                           @"CREATE INDEX IX_Rezept ON Ekv(RezeptId)",
                           // EkvMail
                           @"CREATE INDEX IX_EgekoNo ON EkvMail(EgekoNummer)",
                           @"CREATE INDEX IX_MailKey ON EkvMail(EgekoMailKey)"
                       };
        }

        private bool UpdateToVersion05()
        {
            // A nullable column needs no default, so existing ekv rows simply hold NULL.
            string sql = "alter table ekv add GenehmigungsDokumentId int null";
            if (!RunSqlCommand(sql))
            {
                TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 5"));
                return false;
            }
            SetDatabaseVersion(5);
            return true;
        }

        private bool UpdateToVersion06()
        {
            string sql = "alter table kopf add [Icd10] [nvarchar](50) NULL";
            if (!RunSqlCommand(sql))
            {
                TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 6"));
                return false;
            }
            SetDatabaseVersion(6);
            return true;
        }
        private bool UpdateToVersion07()
        {
            // One ALTER adds both nullable id columns to ekvposition.
            string sql = "alter table ekvposition add [KvPositionsdaten_DbArtikelId] [int] NULL, [KvPositionsdaten_DbPositionId] [int] NULL";
            if (!RunSqlCommand(sql))
            {
                TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 7"));
                return false;
            }
            SetDatabaseVersion(7);
            return true;
        }

        private bool UpdateToVersion08()
        {
            // The wait form opened here shows the progress of the row copy below and is closed
            // near the end of the method.
            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(Mini302.UI_SplashWait.WaitEkvSendenEmpfangen));
            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Datenbank aktualisieren");



            string sql = "alter table kopf add [Diagnose] [nvarchar](4000) NULL";
            if (!RunSqlCommand(sql))
            {
                TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 8(a)"));
                return false;
            }
            sql = "alter table ekvposition add [KvPositionsdaten_ProduktBesonderheitenPosNo] [nvarchar](250) NULL";
            if (!RunSqlCommand(sql))
            {
                TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 8(b)"));
                return false;
            }
            // Version 8 is recorded as soon as both columns exist, before the row copy starts. The
            // loop in UpdateToLatestVersion therefore advances to step 9 once this method returns.
            SetDatabaseVersion(8);

            // The capacity of 1000 is only an initial size; the query result replaces the list.
            List<int> rezKopfIdList = new List<int>(1000);
            using (Datenbank.Mini302Context context = new Datenbank.Mini302Context(false))
            {
                // Collects the ids of Kopf rows whose Typ equals KopfTyp.Rezept. ToList
                // materializes them, so this context can be disposed before the work on each row
                // begins.
                rezKopfIdList = context.Koepfe.Where(k => k.Typ == (int) Datenbank.Enums.KopfTyp.Rezept).Select(k => k.KopfId).ToList();
            }
            TordaLia.Logger.InfoFormat("DBUpdate V8: aktualisiere Diagnose in {0} Rezepten", rezKopfIdList.Count);
            
            int nUpdated = 0;
            int nKopfIdx = 0;
            foreach (int rezKopfId in rezKopfIdList)
            {
                nKopfIdx++;
                // Shows the integer percentage done. For example, row 250 of 1000 gives
                // 100*250/1000 = 25, shown as "25%". The division runs only inside the loop, so an
                // empty list never reaches it.
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(string.Format("Diagnose aktualisieren: {0:00}% fertig", 100*nKopfIdx/rezKopfIdList.Count));
			    // A new context for each Kopf keeps the tracked entities to one row and saves each
			    // change on its own.
			    using (Datenbank.Mini302Context context = new Datenbank.Mini302Context(false))
                {
                    // The text comes from the position with the lowest PositionsNummer that has no
                    // DlDat. If that position is missing or its text is empty, Diagnose stays
                    // NULL.
                    Datenbank.Daten.Position dPosErsterFreitext = context.Positionen.Where(p => p.KopfId == rezKopfId && p.DlDat == null).OrderBy(p => p.PositionsNummer).FirstOrDefault();
                    if (dPosErsterFreitext != null && !string.IsNullOrEmpty(dPosErsterFreitext.Text))
                    {
                        Datenbank.Daten.Kopf rezept = context.Koepfe.Find(rezKopfId);
                        if (rezept != null)
                        {
                            rezept.Diagnose = dPosErsterFreitext.Text;
                            nUpdated++;
                            // SaveChanges runs once per row, so every Diagnose written before an
                            // exception stays stored.
                            context.SaveChanges();
                        }
                    }
                }
            }
            TordaLia.Logger.InfoFormat("DBUpdate V8: Diagnose in {0} von {1} Rezepten aktualisiert.", nUpdated, rezKopfIdList.Count);

            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();


            return true;
        }
        /// <summary>
        /// Changes PinIniEntry.StrVal to ntext only on a SQL Server CE connection. For any other
        /// connection type it returns true without changing anything, and the caller still records
        /// version 9.
        /// </summary>
        private bool UpdateToVersion09()
        {
            using (Datenbank.Mini302Context context = new Datenbank.Mini302Context(false))
            {
                if (!(context.Database.Connection is System.Data.SqlServerCe.SqlCeConnection))
                {
                    TordaLia.Logger.Info("Keine SQL-CE-Datenbank. Datentyp von PinIniEntry.StrVal muss nicht geändert werden.");
                    return true;
                }

                context.Database.Connection.Open();
                using (var cmd = context.Database.Connection.CreateCommand())
                {
                    // Reads the column's current type from INFORMATION_SCHEMA.COLUMNS so the ALTER
                    // is issued only when it is needed.
                    cmd.CommandText = "select DATA_TYPE from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'PinIniEntry'AND COLUMN_NAME = 'StrVal'";
                    
					string dataType;
                    
					try
                    {
						// A query error is logged and reported as false, which leaves the version
						// at 8 and stops the loop.
						dataType = (string)cmd.ExecuteScalar();
					}
					catch (Exception e)
					{
                        TordaLia.Logger.Error(string.Format("Fehler beim Lesen Datentyps von PinIniEntry.StrVal"), e);
                        return false;
					}
					// The comparison ignores case. If the column is already ntext, the step
					// succeeds without running the ALTER again.
					if (dataType.Equals("ntext", StringComparison.InvariantCultureIgnoreCase))
					{
						TordaLia.Logger.Info("Datentyp von PinIniEntry.StrVal ist bereits ntext");
						return true;
					}
				}
            }

            // Runs after the context above has been disposed, through RunSqlCommand on a new
            // connection.
            string sql = "ALTER TABLE [PinIniEntry] ALTER COLUMN [StrVal] ntext NULL";
            if (!RunSqlCommand(sql))
            {
                TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 9"));
                return false;
            }
            TordaLia.Logger.Info("Datentyp von PinIniEntry.StrVal auf ntext geändert.");
            return true;
        }

        private bool UpdateToVersion10()
        {
            var sqlStatements = GetUpdate10SqlCommands();
            foreach (var sqlStatement in sqlStatements)
            {
                if (!RunSqlCommand(sqlStatement))
                {
                    TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 10 ({0})", sqlStatement));
                    return false;
                }
            }
            // SET IDENTITY_INSERT applies to a single session, so enabling it, copying and
            // disabling it must share one connection; RunSqlCommand would open a new one for each
            // statement. The INSERT keeps every BenutzerId and copies Anmeldename into Loginname.
            if (!RunSqlCommandsOnOneConnection("set IDENTITY_INSERT pinuser on",
                          "INSERT INTO PinUser " +
                          " ([BenutzerId],[ParentId],[IstGruppe],[IstAdmin],[UseWindowsPassword],[Name],[Loginname],[Kurzzeichen],[Telefon],[Telefax] " +
                          "   ,[Email],[KennwortHash],[AnDat],[ChDat],[DlDat],[AnUserId],[ChUserId],[DlUserId],[Version]) " +
                          " SELECT [BenutzerId],[ParentId],[IstGruppe],[IstAdmin],[UseWindowsPassword],[Name],[Anmeldename],[Kurzzeichen],[Telefon] " +
                          "        ,[Telefax],[Email],[KennwortHash],[AnDat],[ChDat],[DlDat],[AnUserId],[ChUserId],[DlUserId],[Version] " +
                          " FROM [PinBenutzer] ",
                          "set IDENTITY_INSERT pinuser off"))
            {
                TordaLia.Logger.Error("Fehler beim Datenbankupdate auf Version 10 (Benutzer kopieren)");
                return false;
            }
            // Version 10 is recorded only after the new tables exist and the users have been
            // copied.
            SetDatabaseVersion(10);

            return true;
        }

        /// <summary>
        /// Executes the commands in order on one open connection and returns false at the first
        /// exception. Commands after the failing one, such as a closing SET, are not executed, and
        /// the connection is closed when the context is disposed.
        /// </summary>
        private bool RunSqlCommandsOnOneConnection(params string[] sqlCommands)
        {
            using (var context = new Datenbank.Mini302Context(false))
            {
                context.Database.Connection.Open();
                foreach (var sqlCommand in sqlCommands)
                {
                    TordaLia.Logger.Info(String.Format("Updatedatabase, SQL-Befehl \"{0}\"", sqlCommand));
                    using (var cmd = context.Database.Connection.CreateCommand())
                    {
                        cmd.CommandText = sqlCommand;
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception e)
                        {
                            TordaLia.Logger.Error("Fehler beim Ausführen des SQL-Befehls", e);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        private string[] GetUpdate10SqlCommands()
        {
            // PinUser repeats the columns of PinBenutzer, with Anmeldename renamed to LoginName
            // and Name and Email sized nvarchar(50). It adds Text, PinUser_BenutzerId and
            // Parent_BenutzerId; PinPermission is new.
            return new[]
                       {
                           // Personen -> User
                            @"CREATE TABLE " + '[' + @"PinUser" + ']' + @"( " +
                                '[' + @"BenutzerId" + ']' + @" [int] IDENTITY(1,1) NOT NULL, " +
                                '[' + @"ParentId" + ']' + @" [int] NULL, " +
                                '[' + @"IstGruppe" + ']' + @" [bit] NOT NULL, " +
                                '[' + @"IstAdmin" + ']' + @" [bit] NOT NULL, " +
                                '[' + @"UseWindowsPassword" + ']' + @" [bit] NOT NULL, " +
                                '[' + @"Name" + ']' + @" [nvarchar](50) NULL, " +
                                '[' + @"LoginName" + ']' + @" [nvarchar](50) NULL, " +
                                '[' + @"Kurzzeichen" + ']' + @" [nvarchar](50) NULL, " +
                                '[' + @"Telefon" + ']' + @" [nvarchar](50) NULL, " +
                                '[' + @"Telefax" + ']' + @" [nvarchar](50) NULL, " +
                                '[' + @"Email" + ']' + @" [nvarchar](50) NULL, " +
                                '[' + @"KennwortHash" + ']' + @" [nvarchar](250) NULL, " +
                                '[' + @"Text" + ']' + @" [nvarchar](4000) NULL, " +
                                '[' + @"AnDat" + ']' + @" [datetime] NULL, " +
                                '[' + @"ChDat" + ']' + @" [datetime] NULL, " +
                                '[' + @"DlDat" + ']' + @" [datetime] NULL, " +
                                '[' + @"AnUserId" + ']' + @" [int] NULL, " +
                                '[' + @"ChUserId" + ']' + @" [int] NULL, " +
                                '[' + @"DlUserId" + ']' + @" [int] NULL, " +
                                '[' + @"Version" + ']' + @" [int] NOT NULL, " +
                                '[' + @"PinUser_BenutzerId" + ']' + @" [int] NULL, " +
                                '[' + @"Parent_BenutzerId" + ']' + @" [int] NULL)",
                            @"ALTER TABLE [PinUser] ADD CONSTRAINT [PK__PinUser] PRIMARY KEY ([BenutzerId])",
                            // PinPermission
                            @"CREATE TABLE " + '[' + @"PinPermission" + ']' + @"( " +
                                '[' + @"PermissionId" + ']' + @" [int] IDENTITY(1,1) NOT NULL, " + 
                                '[' + @"UserId" + ']' + @" [int] NOT NULL, " + 
                                '[' + @"AnwendungId" + ']' + @" [int] NOT NULL, " + 
                                '[' + @"Permission" + ']' + @" [int] NOT NULL, " + 
                                '[' + @"AnDat" + ']' + @" [datetime] NULL, " + 
                                '[' + @"ChDat" + ']' + @" [datetime] NULL, " + 
                                '[' + @"DlDat" + ']' + @" [datetime] NULL, " + 
                                '[' + @"AnUserId" + ']' + @" [int] NULL, " + 
                                '[' + @"ChUserId" + ']' + @" [int] NULL, " + 
                                '[' + @"DlUserId" + ']' + @" [int] NULL, " + 
                                '[' + @"Version" + ']' + @" [int] NOT NULL, " + 
                                '[' + @"User_BenutzerId" + ']' + @" [int] NULL, " + 
                                '[' + @"PinUser_BenutzerId" + ']' + @" [int] NULL)",
                           // Primary Key PinPermission
                            @"ALTER TABLE  [PinPermission] ADD CONSTRAINT [PK__PinPermission] PRIMARY KEY ([PermissionId]) "
                       };
        }

        /// <summary>
        ///     Fügt eine Spalte 'Legs' in die Kassenpreis-Tabelle ein
        /// </summary>
        /// <returns></returns>
        private bool UpdateToVersion11()
        {
            string sql = "alter table Kassenpreis add [Legs] [nvarchar](10) NULL";
            if (!RunSqlCommand(sql))
            {
                TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 11"));
                return false;
            }
            SetDatabaseVersion(11);
            return true;
        }

        private bool UpdateToVersion12()
        {
            // Follows the same pattern as step 4: stop at the first failing statement, and record
            // 12 only after all have run.
            var sqlStatements = GetUpdate12SqlCommands();
            foreach (var sqlStatement in sqlStatements)
            {
                if (!RunSqlCommand(sqlStatement))
                {
                    TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 12 ({0})", sqlStatement));
                    return false;
                }
            }
            SetDatabaseVersion(12);
            return true;
        }

        /// <summary>
        /// The MwstSatz table and its primary key must come before the Artikel column and the
        /// foreign key that references MwstSatzId.
        /// </summary>
        private string[] GetUpdate12SqlCommands()
        {
            return new[]
                       {
                           // Tabelle  MwstSatz
                           @"CREATE TABLE [MwstSatz] (  [MwstSatzId] int IDENTITY (1,1) NOT NULL, [MwstProzent] numeric(18,2) NOT NULL, [Name] nvarchar(4000) NULL, [AnDat] datetime NULL, [ChDat] datetime NULL, [DlDat] datetime NULL, [AnUser] int NULL, [ChUser] int NULL, [DlUser] int NULL, [Automatisch] bit NOT NULL, [AlteIntNo] int NULL)",
                           @"ALTER TABLE [MwstSatz] ADD CONSTRAINT [PK_dbo.MwstSatz] PRIMARY KEY ([MwstSatzId])",
                           // Tabelle Artikel
                           @"ALTER TABLE [Artikel] ADD [MwstSatzId] int NULL",
                           @"ALTER TABLE [Artikel] ADD CONSTRAINT [FK_dbo.Artikel_dbo.MwstSatz_MwstSatzId] FOREIGN KEY ([MwstSatzId]) REFERENCES [MwstSatz]([MwstSatzId]) ON DELETE NO ACTION ON UPDATE NO ACTION",
                           };
        }
        private bool UpdateToVersion13()
        {
            var sqlStatements = GetUpdate13SqlCommands();
            foreach (var sqlStatement in sqlStatements)
            {
                if (!RunSqlCommand(sqlStatement))
                {
                    TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 13 ({0})", sqlStatement));
                    return false;
                }
            }
            // A failure before this point leaves the version at 12, and the caller then exits the
            // process.
            SetDatabaseVersion(13);
            return true;
        }

        /// <summary>
        /// One ALTER adds four KOPF columns. The two bit flags default to 0, so existing rows get
        /// false, and the address texts stay NULL.
        /// </summary>
        private string[] GetUpdate13SqlCommands()
        {
            return new[]
                       {
                           // Erweiterung der Tabelle KOPF
                           @"ALTER TABLE KOPF ADD RechnungsAdresseManuell nvarchar(500) null," +
                                                @"BegleitscheinAdresseManuell nvarchar(500) null," +
                                                @"UseManuelleRechnungsAdresse bit not null default 0," +
                                                @"UseManuelleBegleitscheinAdresse bit not null default 0"
                       };
        }

        /// <summary>
        /// Liest den IK des Benutzermandanten (Mandant.EigeneIk)
        /// </summary>
        private int GetHauptMandantIk()
        {
            TordaLia.Logger.Info("GetHauptMandantIk");
            using (var context = new Datenbank.Mini302Context(false))
            {
                context.Database.Connection.Open();
                using (var cmd = context.Database.Connection.CreateCommand())
                {
                    // Reads EigeneIk of the Mandant row whose MandantId is 1.
                    cmd.CommandText = string.Format("SELECT EigeneIk FROM [Mandant] WHERE MandantId=1") ;
                    int ret = 0; 
                    try
                    {
                       // A missing row makes ExecuteScalar return null, and a NULL value returns
                       // DBNull; both make the int cast throw. That exception, like any query
                       // error, is caught and mapped to 0, which callers treat as having no IK.
                       ret = (int)cmd.ExecuteScalar();
                    }
                    catch (Exception e)
                    {
                        TordaLia.Logger.Error("Fehler beim Lesen des Hauptmanten-IK", e);
                        return 0; 
                    }
                        return ret;
                }
            }
        }


        /// <summary>
        /// Patch für die bereits auf Verion 4 aktualisierte Datenbank:
        /// ergänzt IkMandant in AnnahmestellenUeberschreibung und setzt ihn auf den IK des Hauptmandanten.
        /// </summary>
        /// <returns></returns>
        private bool UpdateToVersion03b()
        {
            var ikHauptMandant = GetHauptMandantIk();
            string sql = "ALTER TABLE " + '[' + "AnnahmestellenUeberschreibung" + ']' + " ADD IkMandant int not null default 0";
            if (!RunSqlCommand(sql))
            {
                TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 3 ({0})", sql));
                return false;
            }
            if (ikHauptMandant > 0 && !RunSqlCommand(string.Format("UPDATE [AnnahmestellenUeberschreibung] set IkMandant = {0}", ikHauptMandant)))
            {
                TordaLia.Logger.Error(string.Format("Fehler beim Datenbankupdate auf Version 3 ({0})", sql));
                return false;
            }
            return true;
        }


        /// <summary>
        /// Logs the statement, then executes it on a fresh connection that is disposed afterwards.
        /// Without an explicit transaction each statement commits on its own, and any exception is
        /// logged and turned into false.
        /// </summary>
        private bool RunSqlCommand(string sqlCommand)
        {
            TordaLia.Logger.Info(String.Format("Updatedatabase, SQL-Befehl \"{0}\"", sqlCommand));
            using (var context = new Datenbank.Mini302Context(false))
            {
                context.Database.Connection.Open();
                using (var cmd = context.Database.Connection.CreateCommand())
                {
                    cmd.CommandText = sqlCommand;
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        TordaLia.Logger.Error("Fehler beim Ausführen des SQL-Befehls", e);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        ///     Bestimmt aktuelle Version aus der Datenbank
        /// </summary>
        /// <returns></returns>
        public int GetDatabaseVersion()
        {
            // The version table must exist before it can be counted.
            CheckOrCreateVersionTable();
            using (var context = new Datenbank.Mini302Context(false))
            {
                context.Database.Connection.Open();
                using (var cmd = context.Database.Connection.CreateCommand())
                {
                    cmd.CommandText = string.Format("select count(*) from {0}", UpdateTableName);
                    // An existing but empty table receives a 0 row first, so the max query below
                    // returns a value. The insert runs on SetDatabaseVersion's own connection.
                    if ((int) cmd.ExecuteScalar() == 0)
                    {
                        SetDatabaseVersion(0);
                    }

                    cmd.CommandText = string.Format("select max({0}) from {1}", VersionColumnName, UpdateTableName);
                    // Returns the highest recorded version; for example, rows 0, 1, 2 and 3 give
                    // 3.
                    return (int) cmd.ExecuteScalar();
                }
            }
        }

        /// <summary>
        /// Appends a new row instead of updating one, so the table keeps every recorded number and
        /// GetDatabaseVersion reads the maximum. The version is formatted into the SQL text as an
        /// integer.
        /// </summary>
        private void SetDatabaseVersion(int version)
        {
            using (var context = new Datenbank.Mini302Context(false))
            {
                context.Database.Connection.Open();
                using (var cmd = context.Database.Connection.CreateCommand())
                {
                    cmd.CommandText = string.Format("insert into {0} ({1}) values ({2})", UpdateTableName, VersionColumnName, version);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        private void CheckOrCreateVersionTable()
        {
            using (var context = new Datenbank.Mini302Context(false))
            {
                context.Database.Connection.Open();
                using (var cmd = context.Database.Connection.CreateCommand())
                {
                    // Looks the version table up by name in information_schema.tables, so an
                    // existing table is left as it is.
                    cmd.CommandText = string.Format("select count(*) from information_schema.tables where table_name = '{0}'", UpdateTableName);
                    if ((int) cmd.ExecuteScalar() == 0)
                    {
                        TordaLia.Logger.Info(string.Format("Erstelle Tabelle {0}", UpdateTableName));
                        try
                        {
                            // A newly created table is seeded with 0 through SetDatabaseVersion on
                            // a separate connection. The empty-table check in GetDatabaseVersion
                            // then finds one row.
                            cmd.CommandText = string.Format("CREATE TABLE {0} ({1} int)", UpdateTableName, VersionColumnName);
                            cmd.ExecuteNonQuery();
                            SetDatabaseVersion(0);
                        }
                        catch (Exception e)
                        {
                            TordaLia.Logger.Error(string.Format("Fehler beim Erstellen von Tabelle {0}", UpdateTableName), e);
                            // Creation errors are logged and rethrown, so GetDatabaseVersion and
                            // UpdateToLatestVersion end with that exception instead of returning a
                            // version.
                            throw;
                        }
                        TordaLia.Logger.Info(string.Format("Tabelle {0} erfolgreich erstellt", UpdateTableName));
                    }
                }
            }
        }


        #endregion
    }
}
