// Stand-in for Nancy (not served): options of one model binding.
namespace Nancy.ModelBinding
{
    public class BindingConfig
    {
        public static BindingConfig Default => new BindingConfig();

        /// <summary>
        /// Bind only from the body, not from route captures, query or form.
        /// </summary>
        public bool BodyOnly { get; set; }

        /// <summary>
        /// Replace values already set on the instance being bound.
        /// </summary>
        public bool Overwrite { get; set; } = true;
    }
}
