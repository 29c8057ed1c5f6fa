/*
 * Describes one file-extension pattern with a display description and a hint; ToString returns the
 * description, so lists showing these objects display that text.
 */
namespace belrara
{
    public class ORExtension
    {
        public string Extension { get; set; }

        public string Description { get; set; }

        public string Hint { get; set; }

        public ORExtension Self
        {
            get { return this; }
        }

        /// <summary>
        /// Fixed pattern string used for the none choice.
        /// </summary>
        public static string NoneExtension
        {
            get { return "*.-"; }
        }

        /// <summary>
        /// With this constructor, Hint is set to an empty string, not null.
        /// </summary>
        public ORExtension(string extension, string description)
        {
            Extension = extension;
            Description = description;
            Hint = "";
        }

        public ORExtension(string extension, string description, string hint)
        {
            Extension = extension;
            Description = description;
            Hint = hint;
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
