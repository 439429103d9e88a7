/*
 * Loads every organization and marks each one deleted; the rows leave the database when the
 * context saves.
 */
namespace CottonHarvestDataTransferApp.Data
{
    /// <summary>
    /// Repository for organizations.
    /// </summary>
    public class OrganizationsRepository(DataContext context) : GenericRepository<Organization>(context), IOrganizationsRepository
    {
        public void DeleteAll() => Context.Organizations.RemoveRange(Context.Organizations);
    }
}
