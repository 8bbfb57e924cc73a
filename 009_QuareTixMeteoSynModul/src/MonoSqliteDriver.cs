using NHibernate.Driver;

namespace QuareTix.MeteoSynModul
{
    /// <summary>
    /// NHibernate's driver for meteosyn.sdf, here a SQLite file opened through Mono's
    /// Mono.Data.Sqlite (Debian's libsqlite3); hibernate.cfg.xml names it.
    /// </summary>
    public class MonoSqliteDriver : ReflectionBasedDriver
    {
        public MonoSqliteDriver()
            : base("Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756",
                   "Mono.Data.Sqlite.SqliteConnection", "Mono.Data.Sqlite.SqliteCommand")
        {
        }

        public override bool UseNamedPrefixInSql => true;

        public override bool UseNamedPrefixInParameter => true;

        public override string NamedPrefix => "@";

        public override bool SupportsMultipleOpenReaders => false;
    }
}
