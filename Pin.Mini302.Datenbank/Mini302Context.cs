/*
 * Entity Framework context for the Mini302 data. It exposes one DbSet per table and adjusts SQL
 * Server Compact connection strings before first use. OnModelCreating sets the mapping, and
 * SaveChanges stamps audit fields before anything is written. The parameterless constructor
 * appends a size limit to .sdf connections, and also a password unless dontEncrypt is set.
 * SaveChanges fills creation, change and deletion stamps on RecordAudit entities, turns soft
 * deletes of some types into real deletes, and rejects out-of-range dates on updated rows.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Data.SqlTypes;
using System.Data;
using System.Data.Entity.ModelConfiguration.Configuration;
using System.Data.Entity.Validation;
using System.Globalization;
using Pin.Mini302.Datenbank.Config;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;

namespace Pin.Mini302.Datenbank
{
    public class Mini302Context : DbContext
    {
        public DbSet<Kostentraeger> Kostentraeger { get; set; }
        public DbSet<KostentraegerVerknuepfung> KostentraegerVerknuepfungen { get; set; }
        public DbSet<KostentraegerNormalbetrieb> KostentraegerNormalbetriebe { get; set; }
        public DbSet<KassenVertrag> KassenVertraege { get; set; }
        public DbSet<KvAdresse> KvAdressen { get; set; }
        public DbSet<AnnahmestellenUeberschreibung> AnnahmestellenUeberschreibungen { get; set; }

        public DbSet<Person> Personen { get; set; }
        public DbSet<Adresse> Adressen { get; set; }
        public DbSet<Kontakt> Kontakte { get; set; }

        public DbSet<Mandant> Mandanten { get; set; }

        public DbSet<Artikel> Artikel { get; set; }
        public DbSet<ArtikelGruppe> ArtikelGruppen { get; set; }
        public DbSet<MwstSatz> MwstSaetze { get; set; }

        public DbSet<Dokument> Dokumente { get; set; }
        public DbSet<Formular> Formulare { get; set; }

        public DbSet<Textbaustein> Textbausteine { get; set; }

        public DbSet<Kopf> Koepfe { get; set; }
        public DbSet<Position> Positionen { get; set; }

        public DbSet<Ekv> Ekvs { get; set; }
        public DbSet<EkvPosition> EkvPositionen { get; set; }
        public DbSet<EkvMail> EkvMails { get; set; }

        public DbSet<PelnelixDateiNummer> PelnelixDateiNummern { get; set; }
        public DbSet<PelnelixDateiReferenz> PelnelixDateiReferenzen { get; set; }

        public DbSet<LastExtNo> LastExtNos { get; set; }

        public DbSet<Pin.Tools.Database.EF.PinIniEntry> IniEntries { get; set; }
        public DbSet<Pin.Tools.Security.PinUser> Benutzer { get; set; }

        /// <summary>
        /// Uses the connection EF finds by its naming convention for this context. Both checks look
        /// at the upper-cased connection string, so a limit or password already configured is kept
        /// and never appended twice.
        /// </summary>
        public Mini302Context(bool dontEncrypt = false)
        {
            // A name ending in .sdf, in any letter case, marks a SQL Server Compact file. 3500 is
            // that engine's Max Database Size setting in megabytes, added only when absent.
            if (Database.Connection.Database.EndsWith(".sdf", true, CultureInfo.CurrentCulture))
            {
                if(!(Database.Connection.ConnectionString.ToUpper().Contains("MAX DATABASE SIZE")))
                    Database.Connection.ConnectionString += ";MAX DATABASE SIZE=3500";
            }
            // With dontEncrypt true only the size limit is added. Otherwise the passcode from
            // GlobaleEinstellungen.GetPasscode() is appended as well.
            if (!dontEncrypt)
            {
                if (Database.Connection.Database.EndsWith(".sdf", true, CultureInfo.CurrentCulture))
                {

                    if (!(Database.Connection.ConnectionString.ToUpper().Contains("PASSWORD")))
                        Database.Connection.ConnectionString += ";PASSWORD=" + GlobaleEinstellungen.GetPasscode();
                }
            }
        }

        /// <summary>
        /// Takes the given name or connection string as it is, with no size limit or password
        /// appended.
        /// </summary>
        public Mini302Context(string nameOrConnectionString) : base(nameOrConnectionString)
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {

            // Without pluralizing, each table takes its entity's class name, so Person maps to a
            // table Person rather than People.
            modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.PluralizingTableNameConvention>();
            // Removing IncludeMetadataConvention stops EF from creating or checking the
            // EdmMetadata table.
            modelBuilder.Conventions.Remove<System.Data.Entity.Infrastructure.IncludeMetadataConvention>();

            // Configuration classes from the Config namespace and from Pin.Tools; the other
            // entities are set up inline below.
            modelBuilder.Configurations.Add(new PositionConfig());
            modelBuilder.Configurations.Add(new KopfConfig());

            modelBuilder.Configurations.Add(new PersonConfig());
            modelBuilder.Configurations.Add(new AdresseConfig());
            modelBuilder.Configurations.Add(new KontaktConfig());
            modelBuilder.Configurations.Add(new ArtikelConfig());
            modelBuilder.Configurations.Add(new KostentraegerNormalbetriebConfig());
            modelBuilder.Configurations.Add(new KvAdresseConfig());

            modelBuilder.Configurations.Add(new EkvConfig());
            modelBuilder.Configurations.Add(new EkvPositionConfig());

            modelBuilder.Configurations.Add(new PelnelixDateiReferenzConfig());

            modelBuilder.Configurations.Add(new Pin.Tools.Database.EF.PinUserConfiguration());
            modelBuilder.Configurations.Add(new Pin.Tools.Database.EF.PinPermissionConfiguration());


            // Explicit keys for the entities that have no configuration class of their own.
            modelBuilder.Entity<KassenVertrag>().HasKey(k => k.KassenVertragId);
            modelBuilder.Entity<Mandant>().HasKey(m => m.MandantId);
            modelBuilder.Entity<Dokument>().HasKey(d => d.DokumentId);
            modelBuilder.Entity<Formular>().HasKey(f => f.FormularId);
            // FilePath gets no column, while Layout is mapped as a maximum-length column.
            modelBuilder.Entity<Formular>().Ignore(f => f.FilePath);
            modelBuilder.Entity<Formular>().Property(f => f.Layout).IsMaxLength();
            modelBuilder.Entity<PelnelixDateiNummer>().HasKey(e => e.PelnelixDateiNummerId);
            modelBuilder.Entity<ArtikelGruppe>().HasKey(a => a.ArtikelGruppeId);
            modelBuilder.Entity<Textbaustein>().HasKey(t => t.TextbausteinId);
            modelBuilder.Entity<AnnahmestellenUeberschreibung>().HasKey(a => a.AnnahmestellenUeberschreibungId);

            // EF neither stores nor loads these Kostentraeger members.
            modelBuilder.Entity<Kostentraeger>().Ignore(k => k.Funktion);
            modelBuilder.Entity<Kostentraeger>().Ignore(k => k.IstLeererKostentraeger);
            modelBuilder.Entity<Kostentraeger>().Ignore(k => k.NormalbetriebStufe);
            modelBuilder.Entity<Kostentraeger>().Ignore(k => k.IstUeberschrieben);
            modelBuilder.Entity<Kostentraeger>().Ignore(k => k.Verknuepfungen);
            base.OnModelCreating(modelBuilder);
        }

        /// <summary>
        /// Stamps and checks every tracked entry, then saves. An exception from the date check
        /// stops the save, but audit fields already set on earlier entries stay set in memory.
        /// </summary>
        public override int SaveChanges()
        {
            // Read once, so every stamp written in one save carries the same time.
            var now = DateTime.Now;

            foreach (var e in base.ChangeTracker.Entries())
            {
                if (e.Entity is RecordAudit)
                {
                    // A null AnDat marks a record not yet stamped. Creator and creation time are
                    // set then and kept on later saves.
                    if (e.Property("AnDat").CurrentValue == null)
                    {
                        e.Property("AnDat").CurrentValue = now;
                        e.Property("AnUser").CurrentValue = GlobaleEinstellungen.CurrentUserId;
                    }
                        
                    // The change stamp is written on each save for every tracked audit entry,
                    // whatever its state.
                    e.Property("ChDat").CurrentValue = now;
                    e.Property("ChUser").CurrentValue = GlobaleEinstellungen.CurrentUserId;
                    // MarkDeleted is a soft-delete flag, and the cast requires a bool value. The
                    // row keeps deletion time and user, and for a Person,
                    // PersonWorker.RemovePersonalData is called on the entity.
                    if ((bool)e.Property("MarkDeleted").CurrentValue)
                    {
                        e.Property("DlDat").CurrentValue = now;
                        e.Property("DlUser").CurrentValue = GlobaleEinstellungen.CurrentUserId;
                        if(e.Entity is Person) Worker.PersonWorker.RemovePersonalData(e.Entity as Person);
                    }
                        

                    // For these types a soft delete becomes a real one: an entry still Added is
                    // detached so it is never inserted, and any other is set to Deleted. Other
                    // RecordAudit types keep their row with MarkDeleted set.
                    if ((e.Entity is Textbaustein || 
                        e.Entity is ArtikelGruppe ||
                        e.Entity is KassenPreis ||
                        e.Entity is Formular ||
                        e.Entity is KassenVertrag ||
                        e.Entity is AnnahmestellenUeberschreibung) || e.Entity is Dokument)
                        if ((bool)e.Property("MarkDeleted").CurrentValue)
                            e.State = (e.State == EntityState.Added ? EntityState.Detached : EntityState.Deleted);
                }

                // Only entries that will be updated are checked, so Added entries and those just
                // switched to Deleted or Detached skip the date check.
                if (e.State != EntityState.Deleted && e.State != EntityState.Added && e.State != EntityState.Detached)
                {
                    foreach (var p in e.CurrentValues.PropertyNames)
                    {
                        // Only changed, non-null values are checked.
                        if (e.Property(p).IsModified && e.Property(p).CurrentValue != null)
                        {
                            if (e.Property(p).CurrentValue.GetType() == typeof(DateTime) ||
                                e.Property(p).CurrentValue.GetType() == typeof(DateTime?))
                            {
                                DateTime? value = (DateTime?)e.Property(p).CurrentValue;
                                // Both bounds themselves are rejected: a value equal to
                                // SqlDateTime.MinValue throws, and so does DateTime.MinValue, the
                                // default of an unset DateTime.
                                if (value.HasValue && (value <= SqlDateTime.MinValue.Value || value >= SqlDateTime.MaxValue.Value))
                                {
                                    // Thrown before base.SaveChanges, so nothing from this save
                                    // reaches the database.
                                    throw new ArgumentOutOfRangeException($"Ungültiger Datumswert \"{p}\". Das eingegebene Datum muss größer {SqlDateTime.MinValue.Value:d} und kleiner als {SqlDateTime.MaxValue.Value:d} sein. Tatsächlicher Wert: {value.Value:d}");
                                }
                            }

                        }
                    }
                }
            }

            return base.SaveChanges();
        }
    }
}
