/*
 * Declares the commit, commit-and-refresh and rollback operations for pending changes.
 */
namespace QuareTix.DB
{
    public interface IUnitOfWork
    {
        void Commit();
        void CommitAndRefreshChanges();
        void RollbackChanges();
    }
}
