/*
 * Defines a Realm object that records an article Id, used as the primary key, together with an
 * open timestamp. Each property reads and writes its private field while the object is unmanaged
 * and the Realm store once it is managed. The nested helper creates new unmanaged instances,
 * copies the timestamp field into the stored object when the instance is added, and reports the Id
 * as the primary key.
 */
using System;
using Realms;
using Realms.Weaving;

namespace Ixrerex.DataSource
{
    [WovenAttribute(typeof(OpenArticleHistoryRealm.RealmHelper))]
    [PreserveAttribute(true, false)]
    public class OpenArticleHistoryRealm : RealmObject
    {
        /// <summary>
        /// These fields hold values only while the object is unmanaged; after that the properties
        /// ignore them.
        /// </summary>
        private long _id;
        private long _openTimestamp;
        [PrimaryKeyAttribute]
        [PreserveAttribute]
        [WovenPropertyAttribute]
        public long Id
        {
            get
            {
                if (base.IsManaged)
                {
                    return (long)base.GetRealmIntegerValue<long>("Id");
                }
                else
                {
                    return this._id;
                }
            }
            set
            {
                // Only unmanaged writes raise PropertyChanged here.
                if (!base.IsManaged)
                {
                    this._id = value;
                    base.RaisePropertyChanged("Id");
                }
                else
                {
                    // Id is the primary key, so the managed write goes through the unique-value
                    // setter.
                    base.SetRealmIntegerValueUnique<long>("Id", (RealmInteger<long>)value);
                }
            }
        }
        [PreserveAttribute]
        [WovenPropertyAttribute]
        public long OpenTimestamp
        {
            get
            {
                if (base.IsManaged)
                {
                    return (long)base.GetRealmIntegerValue<long>("OpenTimestamp");
                }
                else
                {
                    return this._openTimestamp;
                }
            }
            set
            {
                if (!base.IsManaged)
                {
                    this._openTimestamp = value;
                    base.RaisePropertyChanged("OpenTimestamp");
                }
                else
                {
                    base.SetRealmIntegerValue<long>("OpenTimestamp", (RealmInteger<long>)value);
                }
            }
        }
        [PreserveAttribute]
        public OpenArticleHistoryRealm()
        {
        }

        private class RealmHelper : global::Realms.Weaving.IRealmObjectHelper
        {
            public global::Realms.RealmObject CreateInstance()
            {
                // Returns a new, unmanaged instance.
                return new global::Ixrerex.DataSource.OpenArticleHistoryRealm();
            }
            [PreserveAttribute]
            public void CopyToRealm(global::Realms.RealmObject instance, bool update, bool skipDefaults)
            {
                global::Ixrerex.DataSource.OpenArticleHistoryRealm obj = (global::Ixrerex.DataSource.OpenArticleHistoryRealm)instance;
                // Only OpenTimestamp is copied here, not Id. With skipDefaults set, a zero
                // timestamp is skipped, while a nonzero value such as 5 is written.
                if (!skipDefaults || obj._openTimestamp != 0L)
                {
                    // Reads the field, not the property, because once the object is managed the
                    // getter returns the stored value instead.
                    obj.OpenTimestamp = obj._openTimestamp;
                }
            }
            [PreserveAttribute]
            public bool TryGetPrimaryKeyValue(global::Realms.RealmObject instance, out object value)
            {
                global::Ixrerex.DataSource.OpenArticleHistoryRealm obj = (global::Ixrerex.DataSource.OpenArticleHistoryRealm)instance;
                // Always reports a key, the current Id, boxed as an object by Convert.ToInt64.
                value = System.Convert.ToInt64(obj.Id);
                return true;
            }
            [PreserveAttribute]
            public RealmHelper()
            {
            }
        }
    }
}
