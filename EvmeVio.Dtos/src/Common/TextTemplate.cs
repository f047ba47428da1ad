/*
 * MCDto for a text template tagged with a group and a language, with a default flag.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.Common
{
    public class TextTemplate : MCDto
    {
        public string Text { get; set; }

        public string Group { get; set; }

        public string Language { get; set; }

        public bool Default { get; set; }
    }
}
