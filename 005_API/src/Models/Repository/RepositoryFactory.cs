/*
 * Finds a repository for entity type T by scanning every type in the loaded assemblies for the
 * first one assignable to IGenericRepository<T>, then creates it with its parameterless
 * constructor.
 */
using System;
using System.Linq;
using System.Reflection;
using API.Models.Repository;

namespace API.Models.Repository
{
    public class RepositoryFactory<T> where T : class
    {
        public static IGenericRepository<T> Create()
        {
            var repositoryType = AppDomain.CurrentDomain.GetAssemblies().ToList().SelectMany(s => s.GetTypes())
                .Where(r => typeof(IGenericRepository<T>).IsAssignableFrom(r)).FirstOrDefault();

            if (repositoryType == null)
                throw new Exception("Репозиторий для метода не реализован");

            return (IGenericRepository<T>)Activator.CreateInstance(repositoryType);
        }
    }
}
