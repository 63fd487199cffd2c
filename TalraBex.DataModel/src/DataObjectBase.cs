using System;
using System.Diagnostics;
using System.Reflection;
using System.Collections;


namespace TalraBex.DataModel
{
  [Serializable]
  public abstract class DataObjectBase
  {
    #region Delegates and Events.

    /// <summary>
    /// The method that is called when the object's value is changed
    /// </summary>
    /// <param name="xiSender">The object changed</param>
    /// <param name="xiArgs">The old and new value</param>
    public delegate void ValueChangedEventHandler(object xiSender, DataObjectUpdatedEventArgs xiArgs);
    /// <summary>
    /// The method that is called when the object is destroyed.
    /// </summary>
    /// <param name="xiSender">The object destroyed</param>
    /// <param name="xiArgs">The arguments of the change</param>
    public delegate void ObjectDestroyedEventHandler(object xiSender, DataObjectDestroyedEventArgs xiArgs);
    /// <summary>
    /// The method that is called when an object is created.
    /// </summary>
    public delegate void ObjectCreatedEventHandler(object xiSender, DataObjectCreatedEventArgs xiArgs);
    /// <summary>
    /// Subscribers are not serialized, so a deserialized object starts with no listeners.
    /// </summary>
    [NonSerialized]
    protected ValueChangedEventHandler mOnValueChanged;
    [NonSerialized]
    protected ObjectDestroyedEventHandler mOnObjectDestroyed;

    #endregion



    #region Construction and Destruction

    /// <summary>
    /// Shared by every instance. It maps a guid to the single object that owns it.
    /// </summary>
    static private Hashtable mGuidLookup = new Hashtable();



    /// <summary>
    /// Starts empty rather than null, so RestoreGuids before any ClearGuids empties the lookup.
    /// </summary>
    static private Hashtable mGuidLookupCache = new Hashtable();
    /// <summary>
    /// The constructor.  It can optionally accept a Guid.  If no Guid is given this will not be serialized back to the xml file
    /// </summary>
    public DataObjectBase(System.Guid xiGuid)
    {
      Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.HighVolume, "Entry: DataObjectBase.DataObjectBase()");

      // A supplied guid is locked at once. A generated one stays unlocked, so it can be replaced
      // once before anything reads it.
      if (xiGuid != Guid.Empty) // assign the given guid value
      {
        mGuid = xiGuid;
        mGuidSet = true;
      }
      else // a new guid value has been generated automatically
      {
        mGuid = Guid.NewGuid();
        mGuidSet = false;
      }

      // Throws if another object already holds this guid, unless both are report milestones.
      AddGuidToLookup();

      Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.HighVolume, "Exit : DataObjectBase.DataObjectBase()");
    }

    /// <summary>
    /// The destructor
    /// </summary>
    ~DataObjectBase()
    {
    }

    #endregion



    #region Static Methods

    /// <summary>
    /// Converts between the eDataModelItemType enum and the object type e.g. TalraBex.DataModel.ActionPoint would convert to eDataModelItemType.ActionPoint
    /// </summary>
    /// <param name="xiObject">The object to get the type of.</param>
    /// <returns>A eDataModelItemType that represents the type of object given.</returns>
    static public eDataModelItemType DataModelTypeFromObject(ProjectDataObjectBase xiObject)
    {
      Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.HighVolume, "Entry: DataObjectBase.DataModelTypeFromObject()");

      eDataModelItemType eDMItem = eDataModelItemType.Null;

      if (xiObject == null)
      {
        eDMItem = eDataModelItemType.Null;
      }
      else if (xiObject is TalraBex.DataModel.Objects.Event)
      {
        TalraBex.DataModel.Objects.Event objEvent = xiObject as TalraBex.DataModel.Objects.Event;

        switch (objEvent.EventType)
        {
          case TalraBex.DataModel.Objects.eEventType.Null:
            eDMItem = eDataModelItemType.Null;
            break;

          case TalraBex.DataModel.Objects.eEventType.Action:
            eDMItem = eDataModelItemType.Action;
            break;

          case TalraBex.DataModel.Objects.eEventType.Meeting:
            eDMItem = eDataModelItemType.Meeting;
            break;

          case TalraBex.DataModel.Objects.eEventType.Milestone:
            eDMItem = eDataModelItemType.Milestone;
            break;

          default:
            eDMItem = eDataModelItemType.Null;
            break;

        }
      }
      else if (xiObject is TalraBex.DataModel.Objects.ActivityGroup)
      {
        eDMItem = eDataModelItemType.ActivityGroup;
      }
      else if (xiObject is TalraBex.DataModel.Objects.Bullet)
      {
        eDMItem = eDataModelItemType.Bullet;
      }
      else if (xiObject is TalraBex.DataModel.Objects.Contact)
      {
        eDMItem = eDataModelItemType.Contact;
      }
      else if (xiObject is TalraBex.DataModel.Objects.ActionPoint)
      {
        eDMItem = eDataModelItemType.ActionPoint;
      }
      else if (xiObject is TalraBex.DataModel.Objects.Issue)
      {
        eDMItem = eDataModelItemType.Issue;
      }

      Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.HighVolume, "Exit: DataObjectBase.DataModelTypeFromObject()");
      return eDMItem;
    }

    #endregion



    #region Methods

    /// <summary>
    /// Invokes the OnValueChanged event if there are subscribers
    /// </summary>
    /// <param name="xiPropertyName">The property that was changed</param>
    /// <param name="xiOldValue">The old value of the property</param>
    /// <param name="xiNewValue">The new value of the property</param>
    public virtual void ChangeEventFire(string xiPropertyName, object xiOldValue, object xiNewValue)
    {
      Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.HighVolume, "Entry: DataObjectBase.ChangeEventFire()");

      // Skipped when object.Equals finds the values equal, including both null. The PropertyInfo
      // overload below fires even for equal values.
      if (OnValueChanged != null && !object.Equals(xiOldValue, xiNewValue))
      {
        OnValueChanged(this, new DataObjectUpdatedEventArgs(this, xiPropertyName, xiOldValue, xiNewValue));
      }

      Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.HighVolume, "Exit : DataObjectBase.ChangeEventFire()");
    }

    /// <summary>
    /// It detects if OnValueChanged is not null - if so it will call it with the specified arguments.
    /// </summary>
    /// <param name="xiProperty">The PropertyInfo of the property that has been changed</param>
    /// <param name="xiOldValue">The previous value of the property</param>
    /// <param name="xiNewValue">The new value of the property</param>
    public void ChangeEventFire(PropertyInfo xiProperty, object xiOldValue, object xiNewValue)
    {
      Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.HighVolume, "Entry: DataObjectBase.ChangeEventFire()");

      if (OnValueChanged != null)
      {
        OnValueChanged(this, new DataObjectUpdatedEventArgs(this, xiProperty.Name, xiOldValue, xiNewValue));
      }

      Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.HighVolume, "Exit : DataObjectBase.ChangeEventFire()");
    }

    /// <summary>
    /// It detects if OnObjectDestroyed is not null - if so it will call it.
    /// </summary>
    protected virtual void DestroyEventFire()
    {
      Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.HighVolume, "Entry: DataObjectBase.DestroyEventFire()");

      // Listeners run before the guid is removed, so handlers can still resolve this object
      // through DataObjectFromGuid.
      if (OnObjectDestroyed != null)
      {
        OnObjectDestroyed(this, new DataObjectDestroyedEventArgs(this));
      }

      DeleteGuidFromLookup();

      Utils.Trace.Trace.Write(Utils.Trace.eTraceLevel.HighVolume, "Exit : DataObjectBase.DestroyEventFire()");
    }

    #endregion

    #region Public Properties


    /// <summary>
    /// The delegate that will notify the output controls to update themselves.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    [ContextSpecificPaste(ePasteContext.Ignore, typeof(DataObjectBase))]
    public ValueChangedEventHandler OnValueChanged
    {
      get
      {
        return mOnValueChanged;
      }
      set
      {
        mOnValueChanged = value;
      }
    }

    /// <summary>
    /// The delegate that will notify the output controls to update itself.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    [ContextSpecificPaste(ePasteContext.Ignore, typeof(DataObjectBase))]
    public ObjectDestroyedEventHandler OnObjectDestroyed
    {
      get
      {
        return mOnObjectDestroyed;
      }
      set
      {
        mOnObjectDestroyed = value;
      }
    }


    /// <summary>
    /// Property to store the guid of the object
    /// </summary>
    [ContextSpecificPaste(ePasteContext.Ignore, typeof(DataObjectBase))]
    public Guid Guid
    {
      get
      {
        // Reading the guid locks it, so after any read the setter throws on a different value.
        // Code that needs to set a guid must do so before anything reads it.
        mGuidSet = true;
        return mGuid;
      }
      set
      {
        // Assigning the value already held does nothing, even when the guid is locked.
        if (value != mGuid)
        {
          // A guid can only be replaced while unlocked. That means it was generated in the
          // constructor, or unlocked by ForceNewGuid, and not read since.
          if (!mGuidSet)
          {
            Guid lOldGuid = mGuid;
            mGuid = value;

            // The old guid stops resolving to this object. A clone that copied it never held its entry.
            if (mGuidLookup[lOldGuid] == this)
            {
              mGuidLookup.Remove(lOldGuid);
            }
            DeleteGuidFromLookup();
            AddGuidToLookup();


            mGuidSet = true;
          }
          else
          {

            throw new InvalidOperationException("Can\'t change a guid");
          }
        }

      }
    }

    /// <summary>
    /// Allows the user to force a new guid
    /// </summary>
    /// <param name="xiNewGuid">The new guid to set</param>
    protected void ForceNewGuid(Guid xiNewGuid)
    {
      // Unlocks the guid. An empty argument leaves the current guid in place, still unlocked.
      mGuidSet = false;
      if (xiNewGuid != Guid.Empty)
      {
        Guid = xiNewGuid;
      }
    }
    #endregion

    #region Private Methods


    /// <summary>
    /// Binary deserialization runs no constructor, so a deserialized object is not in the lookup
    /// until this is called. With xiForce the entry is overwritten even if another object holds it.
    /// </summary>
    internal void EnsureGuidInLookup(bool xiForce)
    {
      if (mGuidLookup.Contains(mGuid) && !xiForce)
      {
        if (mGuidLookup[mGuid] != this)
        {
          Debug.Assert(false, "Tried to add a guid to the lookup, and it was there, but didn\'t point to this object");
        }
      }
      else
      {
        mGuidLookup[(mGuid)] = this;
      }
    }

    private void AddGuidToLookup()
    {
      if (mGuid != Guid.Empty)
      {
        if (mGuidLookup.Contains(mGuid))
        {
          // Two report milestones may share a guid. The first one registered keeps the entry, and
          // this one is not added.
          if (!(this is TalraBex.DataModel.Objects.ReportMilestone) ||
           (!(mGuidLookup[mGuid] is TalraBex.DataModel.Objects.ReportMilestone)))
          {
            throw new InvalidOperationException("Tried to add a guid that already exists");
          }
        }
        else
        {
          mGuidLookup.Add(mGuid, this);
        }
      }
    }

    private void DeleteGuidFromLookup()
    {
      // Only removes the entry if it points to this object, so one object can never unregister
      // another that shares its guid.
      if ((mGuidLookup.Contains(mGuid)) &&
        (mGuidLookup[mGuid] == this))
      {
        mGuidLookup.Remove(mGuid);
      }
      else
      {
        // Report milestones may share a guid in the lookup, so a mismatch between them is ignored
        if (!(this is TalraBex.DataModel.Objects.ReportMilestone) ||
          !(mGuidLookup[mGuid] is TalraBex.DataModel.Objects.ReportMilestone))
        {
          // Missing from the lookup is accepted. Present but pointing to a different object is
          // not, except between report milestones.
          Debug.Assert(!mGuidLookup.Contains(mGuid), "Tried to delete a guid from a lookup, but the object with the guid didn\'t match that in the lookup.  Delete failed.  Type is " + GetType());
        }
      }
    }

    /// <summary>
    /// Debug method that converts the guids into a string for logging
    /// </summary>
    public static string GuidsToString()
    {
      string lsReturnString = "";

      foreach (System.Guid lGuid in mGuidLookup.Keys)
      {
        lsReturnString += lGuid.ToString() + "  ";
      }

      return lsReturnString;
    }

    static public DataObjectBase DataObjectFromGuid(Guid xiGuid)
    {
      // Hashtable returns null for a missing key, so an unknown guid gives null after the debug
      // assert.
      DataObjectBase Object = mGuidLookup[xiGuid] as DataObjectBase;
      Debug.Assert(Object != null, "Data Object was not found for guid " + xiGuid.ToString());
      return Object;
    }

    
    static public void ClearGuids()
    {
      if (mGuidLookup.Count > 0)
      {
        // The snapshot is taken only when the lookup has entries, so clearing an empty lookup
        // keeps the earlier snapshot. The clone is shallow: the same objects are shared.
        mGuidLookupCache = (Hashtable)mGuidLookup.Clone();
      }

      mGuidLookup.Clear();

      ProjectDataObjectBase.ClearIdCache();
    }

    
    static public void ClearOldGuidCache()
    {
      if (mGuidLookupCache != null)
      {
        mGuidLookupCache.Clear();
      }
      mGuidLookupCache = null;
    }

    
    static public void RestoreGuids()
    {
      if (mGuidLookupCache != null)
      {
        mGuidLookup.Clear();
        // The snapshot is emptied rather than set to null, so a second RestoreGuids leaves the
        // lookup empty. After ClearOldGuidCache, restoring does nothing.
        mGuidLookup = (Hashtable)mGuidLookupCache.Clone();
        mGuidLookupCache.Clear();
      }
    }

    #endregion
    private Guid mGuid = Guid.Empty;
    private bool mGuidSet = false;
  }
}
