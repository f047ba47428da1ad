/*
 * MCDto holding a caption tagged with its group and language.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos
{
    public class LocalizedString : MCDto
    {
        public string Caption { get; set; }
        public string Group { get; set; }

        public string Language { get; set; }

    }
}
