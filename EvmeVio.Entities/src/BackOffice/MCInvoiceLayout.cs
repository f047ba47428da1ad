/*
 * Describes one invoice page layout, with one set of settings for the first page and another for
 * all later pages. Backgrounds are raw byte arrays. Heights and margins are ints whose units are
 * not stated, and none of them is range-checked.
 */
using EvmeVio.BL.Entities;
using System.ComponentModel.DataAnnotations;

namespace EvmeVio.Entities.BackOffice
{
    public class MCInvoiceLayout : MCChangeLoggedEntity
    {
        public virtual string Name { get; set; }

        public virtual byte[] BackgroundPageOne { get; set; }
        public virtual int HeaderHeightPageOne { get; set; }
        public virtual int FooterHeightPageOne { get; set; }
        public virtual int TextMarginLeftPageOne { get; set; }
        public virtual int TextMarginRightPageOne { get; set; }

        public virtual int HeaderHeightOtherPages { get; set; }
        public virtual int FooterHeightOtherPages { get; set; }
        public virtual int TextMarginLeftOtherPages { get; set; }
        public virtual int TextMarginRightOtherPages { get; set; }


        public virtual byte[] BackgroundOtherPages { get; set; }
    }
}
