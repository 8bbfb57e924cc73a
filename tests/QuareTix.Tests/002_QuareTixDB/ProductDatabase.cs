using System;
using System.IO;
using QuareTix.Contracts.Model;
using QuareTix.DB.PV3;
using QuareTix.Infrastructure;

namespace QuareTix.Tests.DB
{
    /// <summary>
    /// A copy of the shipped product database (config/DB/WBPro.sdf), joined as the program joins
    /// it at its start: IoCFactory with the file's path, the container's PVDB3Context, and
    /// EntitiesAdapter's Context set to it.
    /// </summary>
    internal sealed class ProductDatabase : IDisposable
    {
        internal static string ShippedFile =>
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "DB", "WBPro.sdf");

        internal string Folder { get; } = Path.Combine(Path.GetTempPath(), "wbpro-" + Guid.NewGuid().ToString("N"));

        internal string FilePath { get; }

        internal PVDB3Context Context { get; }

        internal ProductDatabase()
        {
            Directory.CreateDirectory(Folder);
            FilePath = CopyOfShippedFile("WBPro.sdf");
            IoCFactory.Initzialize(new IoCFactoryConfiguration
            {
                SdfFilePath = FilePath,
                ExeName = typeof(ProductDatabase).Assembly.GetName().Name
            });
            Context = IoCFactory.Resolve<PVDB3Context>();
            EntitiesAdapter.Instance().Context = Context;
        }

        internal string CopyOfShippedFile(string name)
        {
            string path = Path.Combine(Folder, name);
            File.Copy(ShippedFile, path);
            return path;
        }

        /// <summary>A context of its own on a database file, as EntitiesAdapter opens one.</summary>
        internal static PVDB3Context Open(string path) => new PVDB3Context(EntitiesAdapter.GetConnectionStringSdf(path));

        public void Dispose()
        {
            Context.Dispose();
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
