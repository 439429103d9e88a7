namespace CottonHarvestDataTransferApp.Data
{
    /// <summary>
    /// Interface for a repository.
    /// </summary>
    public interface IOrganizationsRepository : IGenericRepository<Organization>
    {
        /// <summary>
        /// Removes every organization record, not just a filtered set.
        /// </summary>
        void DeleteAll();
    }
}
