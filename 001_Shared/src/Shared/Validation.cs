/*
 * Holds an array of validation details and, separately, the most recent one.
 */
namespace Shared
{
    public class Validation
    {
        public ValidationDetails[] details { get; set; }

        public ValidationDetails lastValidation { get; set; }
    }

}
