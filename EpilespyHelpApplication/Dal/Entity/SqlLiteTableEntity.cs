/*
 * An empty base type: LogEntryEntity, PersonalDetailEntity and PhoneNumberEntity derive from it.
 */
namespace EpilespyHelpApplication.Dal.Entity
{
    public class SqlLiteTableEntity
	{
	}
}
