using System;
using System.Collections.Generic;
using System.Linq;

namespace EvmeVio.Application.BackOffice
{
    /// <summary>
    /// Reads the back office articles (MCArticle rows); deleted articles are left out.
    /// </summary>
    public class ArticleService
    {
        public IEnumerable<MCArticle> GetArticles(int sessionId)
        {
            var articles = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(sessionId, typeof(MCArticle)) ??
                           new MCArticle[0];
            return articles.Cast<MCArticle>().Where(article => !article.IsDeleted).ToList();
        }

        /// <summary>
        /// The article whose DomainId is the given id, or null.
        /// </summary>
        public MCArticle GetArticleById(int sessionId, string articleId)
        {
            if (string.IsNullOrEmpty(articleId))
                return null;
            return GetArticles(sessionId).FirstOrDefault(article => string.Equals(article.DomainId, articleId, StringComparison.OrdinalIgnoreCase));
        }
    }
}
