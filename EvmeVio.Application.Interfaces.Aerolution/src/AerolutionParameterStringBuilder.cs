/*
 * Assembles the external program's command line from quoted, semicolon-separated groups. -aeroscan
 * or -restmeasure carries patient data, -easy or -expert carries test settings, -mc carries id,
 * output folder and trigger URL, and -supervisor carries the operator's name. Names, id, path and
 * URL pass through EscapeString, which strips double quotes and turns spaces into '#', so these
 * values cannot close their quoted group.
 */
#region

using System.Linq;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle.UserManagement;

#endregion

namespace EvmeVio.Application.Interfaces.Aerolution
{
    /// <summary>
    /// Builds parameter string to call aerolution application.
    /// </summary>
    internal static class AerolutionParameterStringBuilder
    {
        internal static string CreateAerolutionEasyParameterString(User user, Customer customer, double size,
            double weight, string outputPath, string triggerUrl, AerolutionDiscipline discipline,
            AerolutionChallengeLevel aerolutionChallengeLevel)
        {
            // Result shape: -aeroscan "Given;Family;1;birthday;175;70" -easy "d;l" -mc
            // "id;path;url" -supervisor "first;last", where d and l are the enum values as
            // integers.
            return string.Format("-aeroscan \"{0}\" -easy \"{1}\" -mc \"{2}\" -supervisor \"{3}\"",
                CreateAeroscanParams(customer, size, weight),
                CreateEasyParams(discipline, aerolutionChallengeLevel),
                CreateMCParams(customer, outputPath, triggerUrl),
                CreateSupervisorParams(user));
        }

        private static string CreateSupervisorParams(User user)
        {
            // Finds the operator among team members by matching TeamMemberId to user.Id; with no
            // match, the fixed pair "evmevio;Anwender" is sent.
            ITeamMember self =
                EvmeVioApplication.Instance.UserManager.GetTeamMembers(false)
                    .FirstOrDefault(member => member.TeamMemberId == user.Id);

            if (self != null)
            {
                return string.Format("{0};{1}", self.GivenName, self.Name);
            }

            return "evmevio;Anwender";
        }


        internal static string CreateAerolutionRestParameterString(User user, Customer customer, double size,
            double weight, string outputPath, string triggerUrl)
        {
            // The rest variant puts the patient group under -restmeasure and has no test-settings
            // group.
            return string.Format("-restmeasure \"{0}\" -mc \"{1}\" -supervisor \"{2}\"",
                CreateAeroscanParams(customer, size, weight), CreateMCParams(customer, outputPath, triggerUrl),
                CreateSupervisorParams(user));
        }

        internal static string CreateAerolutionParameterString(User user, Customer customer,
            double size, double weight, string outputPath, string triggerUrl,
            AerolutionDiscipline discipline, double powerAtStartup, double powerIncrement,
            double duration, double measurementDuration)
        {
            return string.Format("-aeroscan \"{0}\" -expert \"{1}\" -mc \"{2}\" -supervisor \"{3}\"",
                CreateAeroscanParams(customer, size, weight),
                CreateExpertParams(discipline, powerAtStartup, powerIncrement, duration, measurementDuration),
                CreateMCParams(customer, outputPath, triggerUrl),
                CreateSupervisorParams(user));
        }

        private static string CreateMCParams(Customer customer, string outputPath, string triggerUrl)
        {
            return string.Format("{0};{1};{2}", EscapeString(customer.Internal.InternalId), EscapeString(outputPath),
                EscapeString(triggerUrl));
        }

        private static string CreateExpertParams(AerolutionDiscipline discipline, double powerAtStartup,
            double powerIncrement, double duration, double measurementDuration)
        {
            // string.Format uses the current culture, so under a German culture 0.5 becomes "0,5";
            // the discipline goes out as its integer enum value.
            return string.Format("{0};{1};{2};{3};{4}", ((int)discipline), powerAtStartup, powerIncrement, duration,
                measurementDuration);
        }

        private static string CreateEasyParams(AerolutionDiscipline discipline,
            AerolutionChallengeLevel level)
        {
            return string.Format("{0};{1}", ((int)discipline), ((int)level));
        }

        private static string CreateAeroscanParams(Customer customer, double size, double weight)
        {
            // Customer.Gender 0 is sent as "1" and every other value as "0".
            var gender = (customer.Gender == 0) ? "1" : "0";
            string birthday = customer.Birthday.ToString("dd.MM.yyyy");

            // The birthday is written day first as dd.MM.yyyy, and size and weight use the same
            // culture-dependent formatting as the expert numbers.
            return string.Format("{0};{1};{2};{3};{4};{5}", EscapeString(customer.GivenName),
                EscapeString(customer.Name), gender, birthday, size, weight);
        }

        /// <summary>
        /// Escapes whitespaces in string and removes double quotes.
        /// </summary>
        /// <param name="input">the string containig whitespaces</param>
        /// <returns>string with whitespaces replaced by '#'</returns>
        internal static string EscapeString(string input)
        {
            // A null input throws NullReferenceException. Quotes go first, so 'A "B" C' becomes 'A
            // B C' and then 'A#B#C'.
            return input.Replace("\"", "").Replace(" ", "#");
        }
    }
}
