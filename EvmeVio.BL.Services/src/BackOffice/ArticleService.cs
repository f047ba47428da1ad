/*
 * Serves back-office articles by loading entities through the article entity service and mapping
 * each to an Article DTO; the base class is given the name "article". Lookups by number and by
 * query are turned into lists before returning. The collection lookup reads a JSON list stored on
 * one article and resolves each listed id to its own article.
 */
using System.Collections.Generic;
using System.Linq;
using EvmeVio.ApplicationFramework.DtoEntityMapping;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Services.Common;
using EvmeVio.Dtos.BackOffice;
using EvmeVio.Entities.BackOffice;
using EvmeVio.Entities.Services.BackOffice;
using Newtonsoft.Json;

namespace EvmeVio.BL.Services.BackOffice
{
	public class ArticleService : ChangeLogApiService<Article, MCArticle, MCArticleEntityService>
	{
		public ArticleService(MCArticleEntityService entityService, ConcurrencyTokenService concurrencyTokenService, IDtoEntityMapper mapper)
			:base(entityService,concurrencyTokenService,mapper,"article")
		{
		}

		public IEnumerable<Article> GetByArticleNo(IUnitOfWork unitOfWork, string articleNo)
		{
			return EntityService.GetByArticleNo(unitOfWork, articleNo).Select(article => Mapper.Map<Article>(article)).ToList();
		}

		public IEnumerable<Article> GetByQuery(IUnitOfWork unitOfWork, string query)
		{
			return EntityService.GetByQuery(unitOfWork, query).Select(article => Mapper.Map<Article>(article)).ToList();
		}

		/// <summary>
		/// This is an iterator, so nothing is read until the caller enumerates, and the unit of
		/// work must still be open then. For a Collection of [{"ArticleId":"A1"},{"ArticleId":"X"}]
		/// where X no longer exists, only A1 is yielded. Ids come out in stored order, and a
		/// repeated id is yielded again.
		/// </summary>
		public IEnumerable<Article> GetCollectionFor(IUnitOfWork unitOfWork, string articleId)
		{
 			var article = EntityService.GetByDomainId(unitOfWork, articleId);
			if (string.IsNullOrWhiteSpace(article?.Collection))
			{
				yield break;
			}

			var collectedArticles = JsonConvert.DeserializeObject<CollectionItem[]>(article.Collection);
			foreach (var collectedArticle in collectedArticles)
			{
				var articleEntity = EntityService.GetByDomainId(unitOfWork, collectedArticle.ArticleId);
				if (articleEntity != null)
				{
					yield return Mapper.Map<Article>(articleEntity);
				}
			}

		}
	}

	/// <summary>
	/// Shape of one entry in an article's Collection JSON; only ArticleId is read here, and
	/// ArticleCount is held as text.
	/// </summary>
	public class CollectionItem
	{
		public  string ArticleId { get; set; }
	    public  string ArticleName { get; set; }
	    public  string ArticleNo { get; set; }
	    public  string ArticleCount { get; set; }
	}
}
