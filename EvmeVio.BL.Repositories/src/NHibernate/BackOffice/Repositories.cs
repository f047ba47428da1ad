/*
 * Provides NHibernate-backed lookups for back-office invoices, invoice items, invoice numbers,
 * configurations, layouts, receipts, articles and customers. Each class passes the unit of work to
 * its base and adds filters on top of the base helpers. Most lookups narrow GetNonDeleted or
 * GetAll with a LINQ Where or FirstOrDefault. The search methods instead start from an always-true
 * expression, add FilterMandator and further conditions with And, and run the combined predicate
 * through CurrentSession.Query, so the whole filter becomes a single database query.
 */
using System.Collections.Generic;
using System.Linq;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Extensions;
using EvmeVio.BL.Repositories.BackOffice;
using EvmeVio.Entities.BackOffice;
using NHibernate.Linq;
using System;
using System.Linq.Expressions;

namespace EvmeVio.BL.Repositories.NHibernate.BackOffice
{
	public class MCInvoiceLayoutRepository : MCChangeLoggedEntityRepository<MCInvoiceLayout>, IMCInvoiceLayoutRepository
	{
		public MCInvoiceLayoutRepository(IUnitOfWork unitOfWork) : base(unitOfWork)
		{
		}
	}

	public class MCReceiptRepository : MCChangeLoggedEntityRepository<MCReceipt>, IMCReceiptRepository
	{
		public MCReceiptRepository(IUnitOfWork unitOfWork) : base(unitOfWork)
		{
		}

        /// <summary>
        /// Exact match on InvoiceNo, returned as a sequence because several receipts can carry the
        /// same number.
        /// </summary>
        public IEnumerable<MCReceipt> GetByInvoiceNo(string invoiceNo)
        {
            return GetNonDeleted().Where(entity => entity.InvoiceNo == invoiceNo);
        }

	}

	public class MCArticleRepository : MCChangeLoggedEntityRepository<MCArticle>, IMCArticleRepository
	{
		public MCArticleRepository(IUnitOfWork unitOfWork) : base(unitOfWork)
		{
		}

		/// <summary>
		/// artikelNo goes into LIKE unchanged, so it matches exactly unless the caller supplies
		/// wildcards such as %.
		/// </summary>
		public IEnumerable<MCArticle> GetByArticleNo(string artikelNo)
		{

			Expression<Func<MCArticle, bool>> predicate = PredicateBuilder.True<MCArticle>();
			predicate = FilterMandator(predicate);
			predicate = predicate.And(article => !article.IsDeleted && SqlMethods.Like(article.ArticleNo, artikelNo));
			return CurrentSession.Query<MCArticle>().Where(predicate);
		}

		/// <summary>
		/// The query is wrapped in % on both sides, so a query of 12 looks for 12 anywhere in the
		/// article number or the name.
		/// </summary>
		public IEnumerable<MCArticle> GetByQuery(string query)
		{
			Expression<Func<MCArticle, bool>> predicate = PredicateBuilder.True<MCArticle>();
			predicate = FilterMandator(predicate);
			predicate = FilterNonDeleted(predicate);
			predicate = predicate.And(article => !article.IsDeleted &&
			                                     SqlMethods.Like(article.ArticleNo, "%" + query + "%") ||
			                                     SqlMethods.Like(article.Name, "%" + query + "%"));


			return CurrentSession.Query<MCArticle>().Where(predicate);

		}

		/// <summary>
		/// Each entity from GetAll is deleted through the session one at a time, and the final
		/// Flush makes NHibernate issue the DELETE statements before the method returns.
		/// </summary>
		public void DeleteAll()
		{
			var entities = GetAll();
			foreach(MCArticle entity in entities)
			{
				CurrentSession.Delete(entity);
			}
			CurrentSession.Flush();
		}
	}

	public class MCInvoiceConfigurationRepository : MCChangeLoggedEntityRepository<MCInvoiceConfiguration>, IMCInvoiceConfigurationRepository
	{
		public MCInvoiceConfigurationRepository(IUnitOfWork unitOfWork) : base(unitOfWork)
		{
		}

		/// <summary>
		/// Returns the first non-deleted configuration flagged IsDefault, or null if there is none.
		/// No ordering is applied, so if several are flagged, which one comes back is up to the
		/// database.
		/// </summary>
		public MCInvoiceConfiguration GetDefaultConfiguration()
		{
			return GetNonDeleted().FirstOrDefault(entity => entity.IsDefault);
		}

		public MCInvoiceConfiguration GetByInvoiceId(string invoiceId)
		{
			return GetNonDeleted().FirstOrDefault(entity => entity.RelatedInvoiceId == invoiceId);
		}
	}

	public class MCInvoiceItemRepository : MCChangeLoggedEntityRepository<MCInvoiceItem>, IMCInvoiceItemRepository
	{
		public MCInvoiceItemRepository(IUnitOfWork unitOfWork) : base(unitOfWork)
		{
		}

		/// <summary>
		/// Both conditions must hold; itemState is compared as a plain integer.
		/// </summary>
		public IEnumerable<MCInvoiceItem> GetByItemStateAndRelatedCustomer(int itemState, string relatedCustomer)
		{
			return
				GetNonDeleted().Where(entity => entity.RelatedCustomer == relatedCustomer && entity.ItemState == itemState);
		}

		public IEnumerable<MCInvoiceItem> GetByInvoiceId(string invoiceId)
		{
			return GetNonDeleted().Where(entity => entity.RelatedInvoice == invoiceId);
		}

		public IEnumerable<MCInvoiceItem> GetByItemState(int itemState)
		{
			return GetNonDeleted().Where(entity => entity.ItemState == itemState);
		}

	}

	public class MCInvoiceNumberRepository : MCRepository<MCInvoiceNumber>, IMCInvoiceNumberRepository
	{
		public MCInvoiceNumberRepository(IUnitOfWork unitOfWork) : base(unitOfWork)
		{
		}

		/// <summary>
		/// Every lookup here goes through GetAll, because this class derives from MCRepository
		/// rather than the change-logged base.
		/// </summary>
		public IEnumerable<MCInvoiceNumber> GetByYear(int year)
		{
			return GetAll().Where(entity => entity.Year == year);
		}

		public MCInvoiceNumber GetByGeneratedNumber(string generatedNumber)
		{
			return GetAll().FirstOrDefault(entity => entity.GeneratedNumber == generatedNumber);
		}
	}

	public class MCInvoiceRepository : MCChangeLoggedEntityRepository<MCInvoice>, IMCInvoiceRepository
	{
		public MCInvoiceRepository(IUnitOfWork unitOfWork) : base(unitOfWork)
		{
		}

		/// <summary>
		/// The range runs from midnight of from's day up to, but not including, midnight after to's
		/// day, so the time parts are ignored. Example: from at 15:00 on one day and to at 09:00
		/// two days later covers three whole days.
		/// </summary>
		public IEnumerable<MCInvoice> GetByTimeRange(DateTime from, DateTime to)
		{
			return GetNonDeleted().Where(entity => entity.InvoiceDate >= from.Date && entity.InvoiceDate < to.Date.AddDays(1));
		}

		/// <summary>
		/// search matches as a substring of the invoice number, customer number or recipient name,
		/// and any one of the three is enough. The mandator and non-deleted filters are ANDed in
		/// front of it.
		/// </summary>
		public IEnumerable<MCInvoice> GetBySearch(string search)
		{
			Expression<Func<MCInvoice, bool>> predicate = PredicateBuilder.True<MCInvoice>();
			predicate = FilterMandator(predicate);
			predicate = FilterNonDeleted(predicate);
			predicate = predicate.And(entity => !entity.IsDeleted &&
				(SqlMethods.Like(entity.InvoiceNo, "%" + search + "%") 
				|| SqlMethods.Like(entity.CustomerNo, "%" + search + "%")
                || SqlMethods.Like(entity.RecipientName, "%" + search + "%")));
			return CurrentSession.Query<MCInvoice>().Where(predicate);
		}

		public IEnumerable<MCInvoice> GetByInvoiceState(int state)
		{
			return GetNonDeleted().Where(entity => entity.InvoiceState == state);
		}

		public IEnumerable<MCInvoice> GetByInvoiceNo(string invoiceNo)
		{
			return GetNonDeleted().Where(entity => entity.InvoiceNo == invoiceNo);
		}

		public IEnumerable<MCInvoice> GetByRelatedInvoice(string relatedInvoice)
		{
			return GetNonDeleted().Where(entity => entity.RelatedInvoice == relatedInvoice);
		}

		public IEnumerable<MCInvoice> GetByCustomer(string customerId)
		{
			return GetNonDeleted().Where(entity => entity.RelatedCustomer == customerId);
		}
	}

	public class MCCustomerRepository : MCRepository<MCCustomer>, IMCCustomerRepository
	{
		public MCCustomerRepository(IUnitOfWork unitOfWork) : base(unitOfWork)
		{
		}

		/// <summary>
		/// The query is split on spaces, empty pieces are dropped, and every token adds one ANDed
		/// condition. For example, "Mai 42 #vip" requires a name starting with Mai, CustomerNo 42
		/// and vip inside Keywords. A null query throws at Split.
		/// </summary>
		public IEnumerable<MCCustomer> GetByQuery(string query)
		{
			var tokens = from p in query.Split(" ".ToCharArray())
				     where !string.IsNullOrWhiteSpace(p)
				     select p;

			Expression<Func<MCCustomer, bool>> predicate = PredicateBuilder.True<MCCustomer>();

			predicate = FilterMandator(predicate);
			foreach (string token in tokens)
			{
				// Declared inside the loop so that each lambda built below captures its own parsed
				// number.
				int no;
				// For a # prefix, the rest of the token must appear anywhere in Keywords.
				if (token.StartsWith("#"))
				{
					predicate =
						predicate.And(customer => SqlMethods.Like(customer.Keywords, string.Format("%{0}%", token.Substring(1))));
				}
				else if (Int32.TryParse(token, out no))
				{
					// A whole-number token is an exact match on CustomerNo, so 42 finds customer
					// 42 but not 142.
					predicate =
						predicate.And(
							customer =>
							customer.CustomerNo == no);
				}
				else
				{
					// Any other token is a prefix match on the first or the last name.
					predicate =
						predicate.And(
							customer =>
							SqlMethods.Like(customer.FirstName, string.Format("{0}%", token)) ||
							SqlMethods.Like(customer.LastName, string.Format("{0}%", token)));
				}
			}

			return CurrentSession.Query<MCCustomer>().Where(predicate);
		}

		/// <summary>
		/// Only the date parts are compared, so both ends are inclusive whole days.
		/// </summary>
		public IEnumerable<MCCustomer> GetByCreatedDate(DateTime from, DateTime to)
		{
			return GetAll().Where(c => c.Created.Date >= from.Date && c.Created.Date <= to.Date);
		}

		public IEnumerable<MCCustomer> GetByCreatedDate(DateTime from, DateTime to, string locationId)
		{
			// A null, empty or whitespace location skips the location filter entirely.
			if (string.IsNullOrWhiteSpace(locationId))
			{
				return GetByCreatedDate(from, to);
			}
			return GetByCreatedDate(from, to).Where(c => c.CRMLocationId == locationId);
		}
	}
}
