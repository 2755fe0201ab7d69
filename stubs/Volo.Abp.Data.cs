// Stand-in for ABP's Volo.Abp.Data, Volo.Abp.ObjectExtending and Volo.Abp.Ddd.Application.Contracts packages, which
// no registry here serves: only the members this solution calls.
using System;
using System.Collections.Generic;

namespace Volo.Abp.Data
{
    public interface IHasExtraProperties
    {
        Dictionary<string, object> ExtraProperties { get; }
    }

    public static class HasExtraPropertiesExtensions
    {
        /// <summary>A stored value of another type, such as the string "6", is converted to T.</summary>
        public static T GetProperty<T>(this IHasExtraProperties source, string name, T defaultValue = default) =>
            source.ExtraProperties.TryGetValue(name, out var value) ? (T)Convert.ChangeType(value, typeof(T)) : defaultValue;
    }
}

namespace Volo.Abp.ObjectExtending
{
    public class ExtensibleObject : Data.IHasExtraProperties
    {
        public Dictionary<string, object> ExtraProperties { get; } = [];
    }
}

namespace Volo.Abp.Application.Dtos
{
    public class ListResultDto<T>(IReadOnlyList<T> items)
    {
        public IReadOnlyList<T> Items => items;
    }
}
