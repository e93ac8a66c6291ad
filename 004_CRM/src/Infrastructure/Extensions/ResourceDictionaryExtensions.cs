using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace CRM.Infrastructure.Extensions
{
    public static class ResourceDictionaryExtensions
    {
        /// <summary>
        /// Merges the dictionary unless one with the same source is already there, so a module
        /// initialized again does not merge its styles twice.
        /// </summary>
        public static void AddIfMissing(this IList<ResourceDictionary> dictionaries, ResourceDictionary dictionary)
        {
            if (!dictionaries.Any(d => d.Source == dictionary.Source))
            {
                dictionaries.Add(dictionary);
            }
        }
    }
}
