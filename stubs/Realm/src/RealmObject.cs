// Stand-in for Realm's model base class and attributes, with the members the woven OpenArticleHistoryRealm calls.
// As the weaver did, getter-only IList<T> properties get a usable list. Objects here stay unmanaged: values live in the object.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Newtonsoft.Json;

namespace Realms
{
    public abstract class RealmObject : INotifyPropertyChanged
    {
        protected RealmObject()
        {
            foreach (var property in GetType().GetProperties())
            {
                var type = property.PropertyType;
                if (property.CanWrite || !type.IsGenericType || type.GetGenericTypeDefinition() != typeof(IList<>))
                {
                    continue;
                }
                var field = property.DeclaringType.GetField($"<{property.Name}>k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic);
                field?.SetValue(this, Activator.CreateInstance(typeof(List<>).MakeGenericType(type.GetGenericArguments())));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [JsonIgnore]
        public bool IsManaged => false;

        protected void RaisePropertyChanged(string propertyName) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// The managed accessors of the woven class: never reached, as no object here is managed.
        /// </summary>
        protected RealmInteger<T> GetRealmIntegerValue<T>(string propertyName) where T : struct, IComparable<T>, IFormattable => default;

        protected void SetRealmIntegerValue<T>(string propertyName, RealmInteger<T> value) where T : struct, IComparable<T>, IFormattable
        {
        }

        protected void SetRealmIntegerValueUnique<T>(string propertyName, RealmInteger<T> value) where T : struct, IComparable<T>, IFormattable
        {
        }
    }

    public struct RealmInteger<T> where T : struct, IComparable<T>, IFormattable
    {
        private readonly T _value;

        public RealmInteger(T value)
        {
            _value = value;
        }

        public static implicit operator T(RealmInteger<T> integer) => integer._value;

        public static implicit operator RealmInteger<T>(T value) => new RealmInteger<T>(value);
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class WovenPropertyAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class WovenAttribute : Attribute
    {
        public WovenAttribute(Type helperType)
        {
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class PreserveAttribute : Attribute
    {
        public PreserveAttribute() { }

        public PreserveAttribute(bool allMembers, bool conditional) { }
    }
}

namespace Realms.Weaving
{
    public interface IRealmObjectHelper
    {
        RealmObject CreateInstance();

        void CopyToRealm(RealmObject instance, bool update, bool skipDefaults);

        bool TryGetPrimaryKeyValue(RealmObject instance, out object value);
    }
}

namespace Realms.Schema
{
    /// <summary>
    /// The stand-in stores objects of any type, so there is no schema to register types in.
    /// </summary>
    public class RealmSchema
    {
        public static void AddDefaultTypes(IEnumerable<Type> types)
        {
        }
    }
}
