// Stand-in for the maker's NationalInstruments.FeatureToggles: the attributes, items and provider
// base that the library's toggle classes use, and the members a host reads to list and set them.
using System;
using System.Collections.Generic;
using System.Linq;
using NationalInstruments.Core;

namespace NationalInstruments.FeatureToggles
{
    /// <summary>
    /// Marks a class whose instances a host creates to list its feature toggles.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ExportFeatureTogglesAttribute : Attribute
    {
    }

    /// <summary>
    /// Declares one feature toggle on a <see cref="FeatureTogglesProvider{T}"/> class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class ExposeFeatureToggleAttribute : Attribute
    {
        /// <summary>
        /// Declares a toggle; <paramref name="readiness"/> is not kept by this stand-in.
        /// </summary>
        public ExposeFeatureToggleAttribute(string category, string description, string key, CodeReadiness readiness = CodeReadiness.Incomplete)
        {
            Category = category;
            Description = description;
            Key = key;
        }

        /// <summary>
        /// Gets the category the toggle is listed under.
        /// </summary>
        public string Category { get; }

        /// <summary>
        /// Gets the description shown for the toggle.
        /// </summary>
        public string Description { get; }

        /// <summary>
        /// Gets the key that identifies the toggle.
        /// </summary>
        public string Key { get; }
    }

    /// <summary>
    /// A class that lists feature toggles to a host.
    /// </summary>
    public interface IFeatureTogglesProvider
    {
        /// <summary>
        /// Gets the toggles this provider offers.
        /// </summary>
        IEnumerable<FeatureToggleItem> FeatureToggles { get; }
    }

    /// <summary>
    /// One feature toggle and its state.
    /// </summary>
    public sealed class FeatureToggleItem
    {
        /// <summary>
        /// Creates a toggle that is off.
        /// </summary>
        public FeatureToggleItem(string category, string displayName, string key)
        {
            Category = category;
            DisplayName = displayName;
            Key = key;
        }

        /// <summary>
        /// Gets the category the toggle is listed under.
        /// </summary>
        public string Category { get; }

        /// <summary>
        /// Gets the name shown for the toggle.
        /// </summary>
        public string DisplayName { get; }

        /// <summary>
        /// Gets the key that identifies the toggle.
        /// </summary>
        public string Key { get; }

        /// <summary>
        /// Gets or sets whether the toggle is on.
        /// </summary>
        public bool IsToggled { get; set; }
    }

    /// <summary>
    /// Reads the state of one toggle each time it is asked.
    /// </summary>
    public sealed class FeatureToggleValueCache
    {
        private readonly FeatureToggleItem _item;

        internal FeatureToggleValueCache(FeatureToggleItem item)
        {
            _item = item;
        }

        /// <summary>
        /// Gets whether the toggle is on.
        /// </summary>
        public bool IsEnabled => _item.IsToggled;
    }

    /// <summary>
    /// Lists the toggles that <typeparamref name="T"/> declares with <see cref="ExposeFeatureToggleAttribute"/>.
    /// </summary>
    public abstract class FeatureTogglesProvider<T> : IFeatureTogglesProvider
    {
        // Built once, so every instance and every cache of T shares the same items.
        private static readonly FeatureToggleItem[] _items = typeof(T)
            .GetCustomAttributes(typeof(ExposeFeatureToggleAttribute), false)
            .Cast<ExposeFeatureToggleAttribute>()
            .Select(attribute => new FeatureToggleItem(attribute.Category, attribute.Description, attribute.Key))
            .ToArray();

        /// <inheritdoc/>
        public IEnumerable<FeatureToggleItem> FeatureToggles => _items;

        /// <summary>
        /// Creates a cache that reads the toggle declared with <paramref name="key"/>.
        /// </summary>
        protected static FeatureToggleValueCache CreateFeatureToggleValueCache(string key)
        {
            return new FeatureToggleValueCache(_items.Single(item => item.Key == key));
        }
    }
}
