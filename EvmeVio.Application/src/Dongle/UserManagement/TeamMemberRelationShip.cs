/*
 * Employment relationship; NotSpecified is 0, which is the default value.
 */
namespace EvmeVio.Application.Dongle.UserManagement
{
	public enum TeamMemberRelationShip
	{
		NotSpecified = 0,
		EmployeeFulltime = 1,
		EmployeePartTimeWork = 2,
		EmployeeMiniJob = 3,
		EmployeeTemporary = 4,
		Freelancer = 5,
		Student = 6
	}
}
