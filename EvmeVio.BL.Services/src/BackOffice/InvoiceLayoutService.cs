/*
 * Manages invoice layouts, which hold background images for the first and later pages, through the
 * change-log base class under "invoiceLayout". Creating a layout from an uploaded PDF first
 * soft-deletes every existing layout. The print service from the application context then renders
 * page one and, if present, page two to PNG. Reads without an id return the first non-deleted
 * layout, and image lookups fall back to page one's background.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.BL.Extensions;
using EvmeVio.BL.Repositories.BackOffice;
using EvmeVio.Entities.BackOffice;
using EvmeVio.Entities.Services.BackOffice;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Services.Common;
using EvmeVio.Components.PrintService;

namespace EvmeVio.BL.Services.BackOffice
{
	public class InvoiceLayoutService : ChangeLogApiService<EvmeVio.Dtos.BackOffice.InvoiceLayout, MCInvoiceLayout, MCInvoiceLayoutEntityService>
	{
		private readonly IApplicationContext _context;
		
		public InvoiceLayoutService(IApplicationContext context, MCInvoiceLayoutEntityService entityService, ConcurrencyTokenService concurrencyTokenService, IDtoEntityMapper mapper)
			: base(entityService, concurrencyTokenService, mapper, "invoiceLayout")
		{
			_context = context;
		}

		public override EvmeVio.Dtos.BackOffice.InvoiceLayout GetById(IUnitOfWork unitOfWork, string id)
		{
			if (!string.IsNullOrWhiteSpace(id))
			{
				return base.GetById(unitOfWork, id);
			}
			// A blank id stands for the current layout: the first non-deleted one, or null when
			// none exist.
			var defaultLayout = EntityService.GetNonDeleted(unitOfWork).FirstOrDefault();

			return defaultLayout == null ? null : Mapper.Map<EvmeVio.Dtos.BackOffice.InvoiceLayout>(defaultLayout);
		}

	    public EvmeVio.Dtos.BackOffice.InvoiceLayout CreateFromPdf(IUnitOfWork unitOfWork, MemoryStream pdfStream)
	    {
            WithConcurrencyToken(unitOfWork, token =>
            {
                // Select is lazy; the ToList inside the token callback is what makes every soft
                // delete actually run.
                var others = EntityService.GetNonDeleted(unitOfWork).Select(layout => EntityService.SoftDelete(unitOfWork, layout));
                return others.ToList();
            });

            var entity = new MCInvoiceLayout();

            var printService = _context.GetPrintService();
            int pdfPageCount = printService.GetPdfPageCount(pdfStream);
            // Counting pages reads the stream, so it is rewound before each render, and again
            // after the first PNG.
            pdfStream.Position = 0;

			if (pdfPageCount == 0)
				throw new System.Exception("PDF is empty");

            using (var image = new MemoryStream())
	        {
				printService.CreatePng(pdfStream, image, 1, 300);

		        entity.BackgroundPageOne = image.ToArray();
	        }

		        pdfStream.Position = 0;

		        // A one-page PDF leaves BackgroundOtherPages unset, and GetLayoutImage then serves
		        // page one for every page.
		        if (pdfPageCount > 1)
		        {
			        using (var image = new MemoryStream())
					{
				        printService.CreatePng(pdfStream, image, 2);

						entity.BackgroundOtherPages = image.ToArray();
					}
		        }

		        // New layouts get a fixed placeholder name and 100 for the later-page header
		        // height and both footer heights.
		        entity.Name = "unbenannt";
		        entity.HeaderHeightOtherPages = 100;
		        entity.FooterHeightPageOne = 100;
		        entity.FooterHeightOtherPages = 100;
				var result = EntityService.Create(unitOfWork, entity);
				return Mapper.Map<EvmeVio.Dtos.BackOffice.InvoiceLayout>(result);
        }

		public Stream GetLayoutImage(IUnitOfWork unitOfWork, string id, int page)
		{
			var layout = EntityService.GetByDomainId(unitOfWork, id);

			if(layout == null)
				return null;

			// Any page other than 1, including 0 or negative numbers, takes the other-pages path
			// below.
			if(page == 1)
				return new MemoryStream(layout.BackgroundPageOne);

			return layout.BackgroundOtherPages==null || layout.BackgroundOtherPages.Length==0 ? 
				new MemoryStream(layout.BackgroundPageOne) : 
				new MemoryStream(layout.BackgroundOtherPages);
		}

	    public Image[] GetBackgroundImagesByLayoutId(IUnitOfWork unitOfWork, string letterPaperId)
	    {
	        // Uses the same blank-id rule as GetById.
	        var letterPaper = string.IsNullOrWhiteSpace(letterPaperId) ? EntityService.GetNonDeleted(unitOfWork).FirstOrDefault() : EntityService.GetByDomainId(unitOfWork, letterPaperId);

            if (letterPaper == null)
	            return null;

	        var result = new List<Image>();

	        if (letterPaper.BackgroundPageOne != null)
	        {
	            // The image reads from its stream for its whole lifetime, so the stream stays open.
	            var memoryStream = new MemoryStream(letterPaper.BackgroundPageOne);
	            result.Add(Image.FromStream(memoryStream));
	        }

	        // The array holds at most two images. If page one's background is null, the
	        // other-pages image sits at index 0, so callers cannot rely on position alone.
	        if (letterPaper.BackgroundOtherPages != null)
	        {
	            var memoryStream = new MemoryStream(letterPaper.BackgroundOtherPages);
	            result.Add(Image.FromStream(memoryStream));
	        }

	        return result.ToArray();
	    }
	}
}
