using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.BackOffice
{
        /// <summary>
        /// Layout heights and margins; page one and the following pages are set separately so the
        /// first page can carry a larger letterhead.
        /// </summary>
        public class InvoiceLayout : MCChangeLoggedDto
        {
            /// <summary>
            /// Name des Layout-Typs
            /// </summary>
            public string Name { get; set; }
            
            /// <summary>
            /// Höhe des Briefkopf auf der ersten Seite
            /// </summary>
            public int HeaderHeightPageOne { get; set; }
            
            /// <summary>
            /// Höhe des Briefendes auf der ersten Seite
            /// </summary>
            public int FooterHeightPageOne { get; set; }
            
            /// <summary>
            /// Seitenrand links auf der ersten Seite
            /// </summary>
            public int TextMarginLeftPageOne { get; set; }
            
            /// <summary>
            /// Seitenrand rechts auf der ersten Seite
            /// </summary>
            public int TextMarginRightPageOne { get; set; }
            
            /// <summary>
            /// Höhe des Briefkopf für weitere Seiten
            /// </summary>
            public int HeaderHeightOtherPages { get; set; }
            
            /// <summary>
            /// Höhe des Briefendes für weitere Seiten
            /// </summary>
            public int FooterHeightOtherPages { get; set; }
            
            /// <summary>
            /// Seitenrand links für weitere Seiten
            /// </summary>
            public int TextMarginLeftOtherPages { get; set; }
            
            /// <summary>
            /// Seitenrand rechts für weitere Seiten
            /// </summary>
            public int TextMarginRightOtherPages { get; set; }
        }
}
