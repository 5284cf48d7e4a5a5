using System.Collections.Generic;
using System.Linq;
using NHibernate;

namespace nhibernateDa
{
    /// <summary>
    /// What every service offers besides its own queries.
    /// </summary>
    public interface IBaseService<T, TId>
    {
        List<T> GetAll();
        T Getbykey(TId id);
        /// <summary>The first entity that matches, or null.</summary>
        T Get(System.Linq.Expressions.Expression<System.Func<T, bool>> predicate);
        T CreateNew(T entity);
        T Save(T entity);
        T Update(T entity);
        void CommitChanges();
        IQueryable<T> Query { get; }
        ISessionFactory SessonFactory { get; }
    }
}
