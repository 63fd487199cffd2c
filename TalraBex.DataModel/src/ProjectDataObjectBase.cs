using System;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;
using System.Windows.Forms;
using TalraBex.Common;
using TalraBex.Common.Exceptions;
using TalraBex.DataModel.Objects;
using TalraBex.DataModel.Filters;
using TalraBex.Language;
using TalraBex.Utils.Trace;

namespace TalraBex.DataModel
{
	/// <summary>
	/// Base class for every Work-Being-Supported TalraBex data object,
	/// and hence which occurs within a project file.
	/// </summary>
	[Serializable]
	public abstract class ProjectDataObjectBase: DataObjectBase, IProjectDataObjectBaseRO, IComparable
	{
		protected Hashtable mPropertyBag;
		[NonSerialized] protected int mId;
		[NonSerialized] protected static int mHighestId = 0;
		private static Hashtable mIdLookup = new Hashtable();
		private static bool mShowCorruptFileWarning = true;

		[ContextSpecificPasteAttribute( ePasteContext.Ignore, typeof( ProjectDataObjectBase ) )]
		public int Id
		{
			get
			{
				return mId;
			}
			set
			{
				int lOldId = mId;
				bool lChanged = false;
				bool lIdExists = false;
				bool lCorruptFile = false;

				// An id is taken only if it is free or already held by this object. A clash with
				// another object leaves mId unchanged and fires no change event. Unless both
				// objects are ReportMilestones, it also marks the file as corrupt.
				if ( mId != value )
				{
					lock ( mIdLookup.SyncRoot )
					{
						object lObject;

						lIdExists = mIdLookup.ContainsKey( value );
						// The indexer gives null for a missing key, so lObject is null when the id
						// is free.
						lObject = mIdLookup[ value ];
						if ( lIdExists == false || lObject == this )
						{
							// Removing an absent key does nothing, as on the first assignment from
							// the constructor while mId is still 0.
							mIdLookup.Remove( mId );
							mId = value;
							mIdLookup.Add( mId, this );

							lChanged = true;
						}
						else
						{
							if ( this is ReportMilestone && lObject is ReportMilestone )
							{
								// Report milestone IDs run at a different scale, so we're not too worried about them overlapping with each other.
							}
							else
							{
								lCorruptFile = true;
							}
						}
					}
				}

				if ( lCorruptFile )
				{
					// Shown at most once until ClearIdCache resets the flag, so a file with many
					// clashes raises a single message box.
					if ( mShowCorruptFileWarning )
					{
						if ( this is Bullet || mIdLookup[ value ] is Bullet ) // We're not all that worried about this error if it's a bullet.
						{
						}
						else
						{
							MessageBox.Show( StringCache.Instance[ "MessageBoxCorruptFileCaptionTag" ] );
							mShowCorruptFileWarning = false;
						}
					}
				}
				else
				{
					// Keeps mHighestId at or above every id seen, so objects created after a file
					// load are numbered past the loaded ids.
					mHighestId = mId >= mHighestId ? mId : mHighestId;
					if ( lChanged )
					{
						ChangeEventFire( "Id", lOldId, mId );
					}
				}
			}
		}

		protected abstract HybridDictionary RelationshipCache
		{
			get;
			set;
		}

		public PropertyInfo GetPropertyInfo( eRelationship xiRelationship )
		{
			Trace.Write( eTraceLevel.DEBUG4, "Entry: ProjectDataObjectBase.GetPropertyInfo()" );
			Trace.Write( eTraceLevel.DEBUG4, "Exit : ProjectDataObjectBase.GetPropertyInfo()" );
			return RelationshipCache[ xiRelationship ] as PropertyInfo;
		}

		/// <summary>
		/// Call before loading another project, so ids restart at 1 and the corrupt-file warning
		/// can show again.
		/// </summary>
		public static void ClearIdCache()
		{
			mIdLookup.Clear();
			mHighestId = 0;
			mShowCorruptFileWarning = true;
		}

		public abstract int CompareTo( Object obj );

		[ NonSerialized ]
		protected internal ValueChangedEventHandler mChildHandler = null;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="xiGuid">The Guid to give to this object. Supplied because
		/// we could be reconstituting from a persisted file, which would mean we
		/// need to read the Guid in and pass it here.</param>
		protected ProjectDataObjectBase( Guid xiGuid ) : base( xiGuid )
		{
			Trace.Write( eTraceLevel.DEBUG4, "Entering ProjectDataObjectBase Constructor" );

			mChildHandler = new ValueChangedEventHandler(ChildOnValueChanged);

			// The loop skips any id already taken. Example: with mHighestId at 1 and ids 2 and 3
			// held, 2 and 3 are skipped and the object gets 4.
			int id = ++mHighestId;
			lock( mIdLookup.SyncRoot )
			{
				while ( mIdLookup.ContainsKey( id ) )
				{
					id = ++mHighestId;
				}

				// The setter takes the same lock again. Monitor locks are re-entrant, so this does
				// not deadlock.
				Id = id;
			}

			Trace.Write( eTraceLevel.DEBUG4, "Exiting ProjectDataObjectBase Constructor" );
		}

		/// <summary>
		/// Method to return the <c>PropertyInfo</c> object associated with a particular
		/// <see cref="eRelationship">Relationship</see> on this object.
		/// </summary>
		/// <param name="xiRelationship">The <see cref="eRelationship">Relationship</see> of interest
		/// with this object.</param>
		/// <returns>The <c>PropertyInfo</c> object for the Relationship.</returns>
		public PropertyInfo GetMatchingProperty( eRelationship xiRelationship )
		{
			Trace.Write( eTraceLevel.DEBUG4, "Entering GetMatchingProperty method" );

			PropertyInfo lMrPropertyInfo = null;

			if ( RelationshipCache == null )
			{
				// explicitly call the relationship cache to be populated first
				PopulateRelationshipCache();
			}

			// get the matching property info from the cache if it exists
			lMrPropertyInfo = RelationshipCache[ xiRelationship ] as PropertyInfo;

			Trace.Write( eTraceLevel.DEBUG4, "Exiting GetMatchingProperty method" );
			return lMrPropertyInfo;
		}
		
		/// <summary>
		/// This method adds and deletes links to other DataObjectBase derivatives for the
		/// indicated <c>xiRelationshipType</c>.
		/// </summary>
		/// <param name="xiRelationshipType">The method will set up links associated with this
		/// type.</param>
		/// <param name="xiValue">The value to update the relationship for. If this is null,
		/// then the relationship will be set to nothing.</param>
		/// <exception cref="ArgumentException">This is thrown if the <c>xiRelationshipType</c>
		/// specified does not link to a singleton.</exception>
		/// <exception cref="DataModelException">This is thrown if the relationship could
		/// not be updated.</exception>
		public void UpdateRelationship( eRelationship xiRelationship, ProjectDataObjectBase xiValue )
		{
			Trace.Write( eTraceLevel.DEBUG4, "Entry: ProjectDataObjectBase.UpdateRelationship()" );
			UpdateRelationship(xiRelationship, xiValue, false);
			Trace.Write( eTraceLevel.DEBUG4, "Exit : ProjectDataObjectBase.UpdateRelationship()" );
		}

		/// <summary>
		/// Sets a singleton relationship and keeps both ends in step. This side's property is
		/// written first, then the old partner drops its link and the new partner adds one, each
		/// under the same eRelationship key. Any failure puts the old value back, and if that also
		/// fails the model is reported as corrupt. xiForceIfSameValue re-runs the linking even when
		/// the value does not change, which RecreateRelationships relies on.
		/// </summary>
		public void UpdateRelationship( eRelationship xiRelationship, ProjectDataObjectBase xiValue, bool xiForceIfSameValue )
		{
			Trace.Write( eTraceLevel.DEBUG4, "Entering UpdateRelationship method" );

			// look for PropertyInfo from the relationship cache
			PropertyInfo lMrPropertyInfo = GetMatchingProperty( xiRelationship );

			ProjectDataObjectBase lMrOld = null;

			if ( lMrPropertyInfo != null )
			{
				// we have a matching property info for the requested relationship,
				// check to see if we're dealing with a collection or a regular relationship
				// and raise an exception if it's a collection
				if ( lMrPropertyInfo.PropertyType.IsSubclassOf( typeof ( TalraBexCollectionBase )) ||
					lMrPropertyInfo.PropertyType == typeof ( TalraBexCollectionBase ) )
				{
					throw new ArgumentException( "Relationship provided to UpdateRelationship denotes a collection where a DataObject was required - relationship is " +
						xiRelationship.ToString(), "xiRelationship" );
				}
				else if ( lMrPropertyInfo.PropertyType.IsSubclassOf( typeof ( ProjectDataObjectBase )) ||
					lMrPropertyInfo.PropertyType == typeof ( ProjectDataObjectBase ) )
				{
					// get the old value - might be null
					lMrOld = lMrPropertyInfo.GetValue( this, null ) as ProjectDataObjectBase;

					// if it is not empty then set up the value in the relationship and update the object
					// to remove a link to it
					if ( lMrOld != xiValue || xiForceIfSameValue )
					{
						// call GetValue to retrieve the existing value or null
						// call SetValue with the required value otherwise
						lMrPropertyInfo.SetValue( this, xiValue, null );
						
						// attempt to catch an exception within the DeleteLink
						try
						{
							// call DeleteLink with the right data
							if ( lMrOld != null )
							{
								// Runs after the SetValue above, so when the partner calls back
								// into this object it finds the new value and the mutual calls
								// stop.
								lMrOld.DeleteLink( xiRelationship, this );
							}
						}
						catch (Exception lEx)
						{
							lMrPropertyInfo.SetValue( this, lMrOld, null );
							throw new DataModelException( eExceptionSeverity.DIALOGUE, "Could not update relationship " + xiRelationship.ToString(), lEx );
						}

						// attempt to catch anything erroring within AddLink
						try
						{
							// call AddLink with the right data
							if ( xiValue != null )
							{
								// The partner looks up xiRelationship in its own cache. A partner
								// that does not declare it makes AddLink throw, which triggers the
								// rollback below.
								xiValue.AddLink( xiRelationship, this );
							}
						}
						catch (Exception)
						{
							// it failed so attempt to reverse out
							try
							{
								// Restores this side and re-adds the link the old partner dropped
								// above.
								lMrPropertyInfo.SetValue( this, lMrOld, null );
								if ( lMrOld != null )
								{
									lMrOld.AddLink( xiRelationship, this );
								}
							}
							catch (Exception lEx)
							{
								// by the time we've got here if we get an exception then our
								// data is corrupt.
								throw new DataModelCorruptException( eExceptionSeverity.FATAL, "Could not roll back a failed operation with Relationship " + xiRelationship.ToString(), lEx );
							}
							// Rethrows the original AddLink failure once the rollback has worked.
							throw;
						}
					}
				}
					// event notification - if the callback was configured to handle events then call it,
					// which will notify appropriate parties
				if ( OnValueChanged != null && lMrOld != xiValue )
				{
					try
					{
						OnValueChanged( this, new DataObjectUpdatedEventArgs( this, GetMatchingProperty( xiRelationship ).Name, lMrOld, xiValue ));
					}
					catch ( Exception lEx )
					{
						throw new DataModelException( eExceptionSeverity.FATAL, "Event Handler threw an exception", lEx );
					}
				}
			}

			Trace.Write( eTraceLevel.DEBUG4, "Exiting UpdateRelationship method" );
		}

		/// <summary>
		/// This method adds a new value to the metadata property bag.
		/// </summary>
		/// <param name="xiPropertyName">The name of the property to associate with the metadata.</param>
		/// <param name="xiValue">The metadata string.</param>
		protected void AddValueToPropertyBag( string xiPropertyName, Object xiValue )
		{
			Trace.Write( eTraceLevel.DEBUG4, "Entering AddValueToPropertyBag Method" );
			mPropertyBag[ xiPropertyName ] = xiValue;
			Trace.Write( eTraceLevel.DEBUG4, "Exiting AddValueToPropertyBag Method" );
		}

		/// <summary>
		/// Add the <c>xiObjectToAdd</c> to the <c>ProjectDataObjectBase</c> specified
		/// by the <c>xiRelationshipType</c> in this object. The add is done in the appropriate
		/// generic singleton or collection manner.
		/// </summary>
		/// <param name="xiRelationship">The relationship to add over.</param>
		/// <param name="xiObjectToAdd">The object to add in.</param>
		/// <exception cref="DataModelException">Thrown if something goes wrong during the addition.</exception>
		protected internal void AddLink( eRelationship xiRelationship, ProjectDataObjectBase xiObjectToAdd )
		{
			Trace.Write( eTraceLevel.DEBUG4, "Entering AddLink method" );
			
			// get the appropriate property info for this relationship
			PropertyInfo lMrPropertyInfo = GetMatchingProperty( xiRelationship );

			if ( lMrPropertyInfo != null )
			{
				if ( lMrPropertyInfo.PropertyType.IsSubclassOf( typeof ( TalraBexCollectionBase )) ||
					lMrPropertyInfo.PropertyType == typeof ( TalraBexCollectionBase ))
				{
					// Handle collections
					TalraBexCollectionBase lCollection;

					// get the existing object and add the new one onto it
					lCollection = lMrPropertyInfo.GetValue( this, null ) as TalraBexCollectionBase;

					// if it's null then return after doing the property change
					if ( lCollection != null && lCollection.Contains( xiObjectToAdd ) == false )
					{
						lCollection.Add( xiObjectToAdd );
					}
				}
				else if ( lMrPropertyInfo.PropertyType.IsSubclassOf( typeof ( ProjectDataObjectBase )) ||
					lMrPropertyInfo.PropertyType == typeof ( ProjectDataObjectBase ))
				{
					// Handle singletons
					ProjectDataObjectBase lMrOld = lMrPropertyInfo.GetValue( this, null ) as ProjectDataObjectBase;
					// Only a different value is passed on; this check ends the back-and-forth
					// calls between the two ends.
					if ( lMrOld != xiObjectToAdd )
					{
						UpdateRelationship( xiRelationship, xiObjectToAdd );
					}
				}
			}
			else
			{
				throw new DataModelException( eExceptionSeverity.DIALOGUE, "Could not add link " + xiRelationship.ToString() + " on " + GetType() );
			}


			// fire off an event change if the event handler is configured
			if ( OnValueChanged != null )
			{
				try
				{
					OnValueChanged( this, new DataObjectUpdatedEventArgs( xiObjectToAdd, GetMatchingProperty( xiRelationship ).Name, null, xiObjectToAdd));
				}
				catch ( Exception lEx)
				{
					throw new DataModelException( eExceptionSeverity.DIALOGUE, "An event handler threw an exception", lEx);
				}
			}
			Trace.Write( eTraceLevel.DEBUG4, "Exiting AddLink method" );
		}

		/// <summary>
		/// Delete the <c>xiObjectToDelete</c> from the <c>ProjectDataObjectBase</c>
		/// specified by the <c>xiRelationshipType</c> in this object. The delete is
		/// done in the appropriate singleton or collection manner.
		/// </summary>
		/// <param name="xiRelationship">The relationship to delete the object from.</param>
		/// <param name="xiObjectToDelete">The object to delete in.</param>
		/// <exception cref="DataModelException">Thrown if something goes wrong during the
		/// delete operation.</exception>
		protected internal void DeleteLink( eRelationship xiRelationship, ProjectDataObjectBase xiObjectToDelete )
		{
			Trace.Write( eTraceLevel.DEBUG4, "Entering DeleteLink method" );

			// get the appropriate property info for this relationship
			PropertyInfo lMrPropertyInfo = GetMatchingProperty( xiRelationship );

			if ( lMrPropertyInfo != null )
			{
				// Handle collections and singletons appropriately
				if ( lMrPropertyInfo.PropertyType.IsSubclassOf( typeof ( TalraBexCollectionBase )) ||
					lMrPropertyInfo.PropertyType == typeof ( TalraBexCollectionBase ))
				{
					TalraBexCollectionBase lCollection;

					// get the existing object if possible
					lCollection = lMrPropertyInfo.GetValue( this, null ) as TalraBexCollectionBase;
					if ( lCollection != null && lCollection.Contains( xiObjectToDelete ) == true )
					{
						// remove the specified object
						lCollection.Remove( xiObjectToDelete );

						// Changes in the removed child are no longer forwarded through
						// ChildOnValueChanged.
						xiObjectToDelete.OnValueChanged -= mChildHandler;
					}
				}
				else if ( lMrPropertyInfo.PropertyType.IsSubclassOf( typeof ( ProjectDataObjectBase )) ||
					lMrPropertyInfo.PropertyType == typeof ( ProjectDataObjectBase ))
				{
					// get the old value
					ProjectDataObjectBase lMrOld = lMrPropertyInfo.GetValue( this, null ) as ProjectDataObjectBase;

					// UpdateRelationship calls back into the partner's DeleteLink; this equality
					// test is what keeps that from looping.
					if ( lMrOld == xiObjectToDelete )
					{
						// call UpdateRelationship to do all the work for reference counting for us
						UpdateRelationship( xiRelationship, null );
					}
				}
			}


			// event notification - if the callback was configured to handle events then call it,
			// which will notify appropriate parties
			if ( OnValueChanged != null )
			{
				OnValueChanged( this, new DataObjectUpdatedEventArgs( this, GetMatchingProperty( xiRelationship ).Name, xiObjectToDelete, null ) );
			}
			Trace.Write( eTraceLevel.DEBUG4, "Exiting DeleteLink method" );
		}

		/// <summary>
		/// Used as part of a rollback method to recreate the relationships in an object that has just been created.
		///
		/// <p>This method is normally called after an object has been created but then a problem occurred
		/// while trying to associate it with the objects that 'own' it. Once exception thrown callers
		/// of this method must call it to undo the relationships that were created.</p>
		/// </summary>
		/// <remarks><p>This method only works in a brand-new data object that has not been added to the
		/// Project data. It works by setting all relationships throughout the data system to null.</p>
		/// </remarks>
		protected internal void RecreateRelationships()
		{
			Trace.Write( eTraceLevel.DEBUG4, "Entry: ProjectDataObjectBase.RecreateRelationships()" );

			if ( RelationshipCache == null )
			{
				// explicitly call the relationship cache to be populated first
				PopulateRelationshipCache();
			}

			// For singleton properties, the forced update makes the partner link back to this
			// object. For collections, each member is pointed at this object again under the same
			// relationship. A value that is neither gives null from the cast and is skipped.
			foreach ( eRelationship lRelationship in RelationshipCache.Keys )
			{
				PropertyInfo lMrpi = (PropertyInfo)RelationshipCache[ lRelationship ];
				if ( lMrpi.PropertyType.IsSubclassOf( typeof ( ProjectDataObjectBase )) ||
					 lMrpi.PropertyType == typeof ( ProjectDataObjectBase ) )
				{
					// if it's null, don't worry about it
					UpdateRelationship( lRelationship, lMrpi.GetValue( this, null ) as ProjectDataObjectBase, true);
				}
				else
				{
					// it assumes any other type is a collection
					TalraBexCollectionBase lMrCollection = lMrpi.GetValue( this, null ) as TalraBexCollectionBase;
					if ( lMrCollection != null )
					{
						// get each object within the collection and save them back again
						for (int i = 0; i < lMrCollection.Count; i++ )
						{
							( lMrCollection[ i ] as ProjectDataObjectBase ).UpdateRelationship( lRelationship, this, true);
						}
					}
				}
			}
			Trace.Write( eTraceLevel.DEBUG4, "Exit : ProjectDataObjectBase.RecreateRelationships()" );
		}

		/// <summary>
		/// Method used to build up the cache of property info objects for matching
		/// with the relationships.
		/// </summary>
		protected void PopulateRelationshipCache()
		{
			// Maps each eRelationship to the one property that carries it. A relationship declared
			// on two properties of the same class is fatal, because links could not tell which
			// property to update. One property may carry several relationships.
			Trace.Write( eTraceLevel.DEBUG4, "Entry: ProjectDataObjectBase.PopulateRelationshipCache()" );

			// populate the cache based on class property names that contain relationship information
			HybridDictionary lMrHashCache = new HybridDictionary();

			// attempt to find all the matching properties and cache the information longer term
			PropertyInfo[] lMrHashPropInfo = GetType().GetProperties( BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance );
			foreach ( PropertyInfo lMrPropInfo in lMrHashPropInfo )
			{
				// Get the relationship attribute for this property if it exists
				Object[] lMrHashAttribs = lMrPropInfo.GetCustomAttributes( typeof ( RelationshipAttribute ), true );
				foreach ( RelationshipAttribute lMrAttrib in lMrHashAttribs )
				{
					// If there's already been a matching attribute found, it's an error
					if ( lMrHashCache.Contains( lMrAttrib.Relationship ) == true )
					{
						throw new DataModelCorruptException( eExceptionSeverity.FATAL,
							"Relationship " + lMrAttrib.Relationship.ToString() + " defined twice on class " + GetType().ToString());
					}
					lMrHashCache.Add( lMrAttrib.Relationship, lMrPropInfo );
				}
			}

			RelationshipCache = lMrHashCache;
			Trace.Write( eTraceLevel.DEBUG4, "Exit : ProjectDataObjectBase.PopulateRelationshipCache()" );
		}

		/// <summary>
		/// This method is used by an object to populate itself in the right place in the top level
		/// of the Project graph. Some objects, such as the top level collections, must override this
		/// method to add themselves. Most objects will not need to override this.
		///
		/// <p>When the method is appropriately overriden, the top level collections do not need
		/// to store a root reference to the top level collections - the 'unknown parents' are
		/// figured out on file load, as the files are reconstituted. This function then adds
		/// these branches to the right root collection.</p>
		///
		/// <p>For every object that is pushed on to the stack in this function, there must be an
		/// appropriate pop!</p>
		/// </summary>
		/// <param name="xiProject">The Project data - the stack of this object is obtained from
		/// the Project data.</param>
		protected virtual void AddSubtreeToRoot( Objects.Project xiProject, Stack xiStack )
		{
			Trace.Write( eTraceLevel.DEBUG4, "Entry: ProjectDataObjectBase.AddSubtreeToRoot()" );
			// The stack holds the objects on the current path. An object already on it is skipped,
			// which stops endless recursion through the back links between parent and child.
			if ( xiStack.Contains( this ) == false )
			{
				xiStack.Push( this );

				if ( RelationshipCache == null )
				{
					// explicitly call the relationship cache to be populated first
					PopulateRelationshipCache();
				}

				foreach ( eRelationship lRelationship in RelationshipCache.Keys )
				{
					PropertyInfo lMrpi = RelationshipCache[ lRelationship ] as PropertyInfo;
					if ( lMrpi != null )
					{
						object lValue = lMrpi.GetValue( this, null );

						// check for a collection - we keep digging
						TalraBexCollectionBase lColl = lValue as TalraBexCollectionBase;
						if ( lColl != null )
						{
							foreach ( ProjectDataObjectBase lMrCollBase in lColl )
							{
								lMrCollBase.AddSubtreeToRoot( xiProject, xiStack );
							}
						}
							
						else
						{
							ProjectDataObjectBase lMrPdob = lValue as ProjectDataObjectBase;
							if ( lMrPdob != null )
							{
								lMrPdob.AddSubtreeToRoot( xiProject, xiStack );
							}
						}
					}
				}

				// Children are registered before their parent. An object reached along several
				// paths is visited again, but the Contains check keeps it in its root collection
				// only once.
				ITalraBexRootCollection lMrRoot = xiProject.RootCollectionFromType( GetType() );
				if ( lMrRoot != null )
				{
					if ( ((TalraBexCollectionBase)lMrRoot).Contains( this ) == false )
					{
						lMrRoot.Add( this );
					}
				}

				// Pairs with the Push above; every object pushed here must be popped.
				xiStack.Pop();
			}
			Trace.Write( eTraceLevel.DEBUG4, "Exit : ProjectDataObjectBase.AddSubtreeToRoot()" );
		}

		/// <summary>
		/// This method removes a data object from the project.
		/// </summary>
		/// <returns>
		/// A dictionary that contains all items removed as well as any links at the time of deletion.
		/// </returns>
		/// <exception cref="DataModelException">Thrown if there was a problem destroying the item.</exception>
		protected internal IDictionary DestroyItem()
		{
			Trace.Write( eTraceLevel.DEBUG4, "Entering DestroyItem method" );

			// the collection of removed objects - used for undo, redo
			HybridDictionary lDictionary = new HybridDictionary();
			
			PropertyInfo[] lPropertyInfo = GetType().GetProperties( BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance );
			
			// Save a clone - in case of an exception, we may need to recreate relationships
			ProjectDataObjectBase lRevert = Clone();

			try
			{
				//loop through the properties and set them to null wherever appropriate.
				for ( int i = 0; i < lPropertyInfo.Length; ++i )
				{
					PropertyInfo lProp = lPropertyInfo[ i ];

					if ( lProp.PropertyType.IsSubclassOf( typeof ( ProjectDataObjectBase )) ||
						lProp.PropertyType == typeof ( ProjectDataObjectBase ) )
					{
						RelationshipAttribute[] lRelAttrib = lProp.GetCustomAttributes( typeof ( RelationshipAttribute ), true ) as
							RelationshipAttribute[];

						if ( lRelAttrib.Length > 0 )
						{
							// make a copy of the objectchain
							if ( lDictionary[ lProp ] == null )
							{
								lDictionary[ lProp ] = lProp.GetValue( this, null );
							}

							// Only the first relationship on the property is cleared.
							UpdateRelationship( lRelAttrib[ 0 ].Relationship, null );
						}
						else
						{
							// don't support removal of properties that don't derive from ProjectDataObjectBase.
						}
					}
					else if ( lProp.PropertyType.IsSubclassOf( typeof( TalraBexCollectionBase ) ) ||
						lProp.PropertyType == typeof( TalraBexCollectionBase ) )
					{
						// Save the collection, and then remove all objects in the collection.
						TalraBexCollectionBase lMrColl = lProp.GetValue( this, null ) as TalraBexCollectionBase;
						if ( lMrColl != null )
						{
							Type lType = lMrColl.GetType();
							// Every collection type reached here needs a constructor accepting
							// (eRelationship, null) for this copy. The copy is filled before
							// RemoveAll, so the undo record keeps the members.
							TalraBexCollectionBase lMrDupColl = lType.InvokeMember( 
								"", BindingFlags.CreateInstance, 
								null, null, new object[] { eRelationship.Null, null }) as TalraBexCollectionBase;

							lMrDupColl.AddRange( lMrColl );

							lDictionary[ lProp ] = lMrDupColl;
							lMrColl.RemoveAll();
							lMrColl.DeleteParentLink();
						}
					}
				}

				// Fired only after every link has been removed.
				DestroyEventFire();
			}
			// Destroy used to reset all relationships to null on an exception. This was
			// destructive because it would remove the GUID from the object, so we could actually
			// no longer undo the deletion.

			catch ( Exception lEx )
			{
				try
				{
					Guid lGuid = Guid;
					// This object takes a fresh Guid so that the original Guid belongs only to the
					// restored clone.
					ForceNewGuid( Guid.NewGuid() );
					lRevert.ForceNewGuid( lGuid );
					lRevert.RecreateRelationships();
				}
				catch ( Exception )
				{
					throw new DataModelCorruptException( eExceptionSeverity.FATAL, "Critical error while trying to destroy a DataObjectBase type " + GetType(), lEx );
				}

				throw new DataModelException( eExceptionSeverity.DIALOGUE, "Major error while trying to destroy a DataObjectBase type " + GetType(), lEx );
			}
			Trace.Write( eTraceLevel.DEBUG4, "Exiting DestroyItem method" );
			return lDictionary;
		}

		public static void ResetUDSOs( ITalraBexCollectionBaseRO xiObjectCollection, FieldInfo xiTargetProperty, string xiEventChangeName )
		{
			// Renumbers the items 0, 1, 2, and so on in enumeration order.
			int count = 0;
			foreach ( IProjectDataObjectBaseRO pdo in xiObjectCollection )
			{
				xiTargetProperty.SetValue( pdo, count++ );
			}
		}

		/// <summary>
		/// This method acts as a bubble sort between two values. It is passed the new value for an item,
		/// and will adjust the values for all other objects of the same kind within the collection,
		/// such that the new value fits in correctly.
		/// </summary>
		/// <param name="xiObjectCollection">The collection to act upon.</param>
		/// <param name="xiValue">The new value to insert.</param>
		/// <param name="xiOldValue">The old value of the item.</param>
		/// <param name="xiTargetProperty">The property of all the objects that requires alteration.</param>
		/// <param name="xiEventChangeString">The name of the event that should be triggered to indicate a change.</param>
		/// <remarks>A side effect of this method is that, firstly its passed the value that the object is <i>already</i>
		/// set to, and that value changes throughout the execution of this function depending on how and where the
		/// supposedly new value fits in.
		/// </remarks>
		protected static int UpdateUDSOs( ITalraBexCollectionBaseRO xiObjectCollection, ProjectDataObjectBase xiObjectAdded, int xiValue, int xiOldValue, FieldInfo xiTargetProperty, string xiEventChangeName )
		{
			// Shifts the ordering values of the other items so the moved item can take xiValue
			// without a clash, then pulls the result in to the ends. Example: the others hold
			// 0,1,3,4,5 and the item moves from 2 to 5, so 3,4,5 become 2,3,4 and 5 is returned.
			// Asking for 9 gives the same shifts and returns max + 1 = 5. If xiTargetProperty is
			// null, xiValue is returned unchanged.
			Trace.Write( eTraceLevel.DEBUG4, "Entry: ProjectDataObjectBase.UpdateUDSOs()" );
			int newValue = xiValue;
			if ( xiTargetProperty != null )
			{
				int max = Int32.MinValue;
				int min = Int32.MaxValue;
				foreach ( ProjectDataObjectBase pdo in xiObjectCollection )
				{
					if ( pdo != xiObjectAdded )
					{
						int val = (int)xiTargetProperty.GetValue( pdo );
						int nextVal = val;
						// Moving up: items above the old slot, up to and including the new slot,
						// step down by one to fill the gap.
						if (  val > xiOldValue && val <= xiValue )
						{
							int oldVal = val;
							xiTargetProperty.SetValue( pdo, val - 1 );
							pdo.ChangeEventFire( xiEventChangeName, oldVal, xiTargetProperty.GetValue( pdo ) );
							nextVal = val - 1;
						}
						else if ( val < xiOldValue && val >= xiValue )
						{
							int oldVal = val;
							xiTargetProperty.SetValue( pdo, val + 1 );
							pdo.ChangeEventFire( xiEventChangeName, oldVal, xiTargetProperty.GetValue( pdo ) );
							nextVal = val + 1;
						}
						// max and min are taken over the values after shifting, so the clamp below
						// sees the final layout.
						if ( nextVal > max )
						{
							max = nextVal;
						}
						if ( nextVal < min )
						{
							min = nextVal;
						}
					}
				}
				// A requested value beyond the others is pulled in to follow the highest or
				// precede the lowest, so no gap opens at either end.
				if ( max >= min && newValue > max )
				{
					newValue = max + 1;
				}
				else if ( max >= min && newValue < min )
				{
					newValue = min - 1;
				}
			}
			Trace.Write( eTraceLevel.DEBUG4, "Exit : ProjectDataObjectBase.UpdateUDSOs()" );
			return newValue;
		}
		
		/// <summary>
		/// Clone an object - that is, copy an ProjectDataObject on every level.
		/// </summary>
		/// <returns>The cloned object.</returns>
		public virtual ProjectDataObjectBase Clone()
		{
			// MemberwiseClone copies fields as they are, including mId and the references to
			// related objects and collections, which stay shared. Only the Guid is new.
			Trace.Write( eTraceLevel.DEBUG4, "Entering Clone method" );
			ProjectDataObjectBase retval = (ProjectDataObjectBase)MemberwiseClone();			
			retval.ForceNewGuid( Guid.NewGuid() );
			Trace.Write( eTraceLevel.DEBUG4, "Exiting Clone method" );
			return retval;
		}

		protected internal void Sort( TalraBexCollectionComparer xiComparer )
		{
			Trace.Write( eTraceLevel.DEBUG4, "Entering Sort method" );
			// Get the matching property.
			PropertyInfo lMatchingPropertyInfo = GetMatchingProperty( xiComparer.Relationship );
			if ( lMatchingPropertyInfo.PropertyType.IsSubclassOf( typeof( TalraBexCollectionBase ) ) || lMatchingPropertyInfo.PropertyType == typeof( TalraBexCollectionBase ) )
			{
				TalraBexCollectionBase lCollection = lMatchingPropertyInfo.GetValue( this, null ) as TalraBexCollectionBase;
				lCollection = lCollection.Sort( xiComparer );
				lMatchingPropertyInfo.SetValue( this, lCollection, null );
			}
			Trace.Write( eTraceLevel.DEBUG4, "Exiting Sort method" );
		}

		protected internal void Filter( TalraBexCollectionFilter xiFilter )
		{
			Trace.Write( eTraceLevel.DEBUG4, "Entering Filter method" );
			// Get the matching property.
			PropertyInfo lMatchingPropertyInfo = GetMatchingProperty( xiFilter.Relationship );
			if ( lMatchingPropertyInfo.PropertyType.IsSubclassOf( typeof( TalraBexCollectionBase ) ) || lMatchingPropertyInfo.PropertyType == typeof( TalraBexCollectionBase ) )
			{
				TalraBexCollectionBase lCollection = lMatchingPropertyInfo.GetValue( this, null ) as TalraBexCollectionBase;
				lCollection = lCollection.Filter( xiFilter );
				lMatchingPropertyInfo.SetValue( this, lCollection, null );
			}
			Trace.Write( eTraceLevel.DEBUG4, "Exiting Filter method" );
		}

		public void ValueChangedHandlerAdd( ValueChangedEventHandler xiHandler )
		{
			Trace.Write( eTraceLevel.DEBUG4, "Entering ValueChangedHandlerAdd Method" );
			OnValueChanged += xiHandler;
			Trace.Write( eTraceLevel.DEBUG4, "Entering ValueChangedHandlerAdd Method" );
		}

		/// <summary>
		/// Converts a string to a date.
		/// </summary>
		/// <param name="xiStringDate">A string date</param>
		/// <returns>
		/// A Date
		/// </returns>
		protected static DateTime DateTimeFromString( string xiStringDate )
		{
			// Expects the yyyyMMdd layout written by StringFromDateTime: a four-digit year, then a
			// two-digit month and a two-digit day. Characters after the eighth are ignored. A
			// shorter string throws ArgumentOutOfRangeException, and a non-numeric field throws
			// FormatException.
			Trace.Write( eTraceLevel.DEBUG4, "Entering ProjectDataObjectBase.DateTimeFromString()" );
			Trace.Write( eTraceLevel.DEBUG4, "Exiting ProjectDataObjectBase.DateTimeFromString()" );
			return new DateTime( Int32.Parse( xiStringDate.Substring( 0, 4 ) ), Int32.Parse( xiStringDate.Substring( 4, 2 ) ), Int32.Parse( xiStringDate.Substring( 6, 2 ) ) );
		}

		/// <summary>
		/// Converts a date to a string.
		/// </summary>
		/// <param name="xiDate">A date</param>
		/// <returns>
		/// A String date
		/// </returns>
		protected static String StringFromDateTime ( DateTime xiDate )
		{
			// Time of day is dropped, so a round trip through DateTimeFromString keeps only the
			// date.
			Trace.Write( eTraceLevel.DEBUG4, "Entering ProjectDataObjectBase.StringFromDateTime()" );
			Trace.Write( eTraceLevel.DEBUG4, "Exiting ProjectDataObjectBase.StringFromDateTime()" );
			return xiDate.ToString( "yyyyMMdd" );
		}

		public void ValueChangedHandlerRemove( ValueChangedEventHandler xiHandler )
		{
			Trace.Write( eTraceLevel.DEBUG4, "Entering ValueChangedHandlerRemove Method" );
			OnValueChanged -= xiHandler;
			Trace.Write( eTraceLevel.DEBUG4, "Exiting ValueChangedHandlerRemove Method" );
		}

		/// <summary>
		/// This function is used to forward on non-specific change events to the parent data
		/// structure object.
		/// </summary>
		/// <param name="xiSender">The originator of the event.</param>
		/// <param name="xiArgs">The contents of the event change.</param>
		protected void ChildOnValueChanged(Object xiSender, DataObjectUpdatedEventArgs xiArgs)
		{
			Trace.Write( eTraceLevel.DEBUG4, "Entering ChildOnValueChanged Method" );
			if (OnValueChanged != null)
			{
				// The chain grows outward by one entry at each level. A child's [child] is passed
				// on as [child, this], so the last entry is always the object raising the event.
				DataObjectBase[] dataObjects = new DataObjectBase[ xiArgs.ObjectChain.Length + 1 ];
				xiArgs.ObjectChain.CopyTo( dataObjects, 0 );
				dataObjects[ xiArgs.ObjectChain.Length ] = this;
				DataObjectUpdatedEventArgs localArgs = new DataObjectUpdatedEventArgs( dataObjects, xiArgs.PropertyName, xiArgs.OldValue, xiArgs.NewValue );
				OnValueChanged( this, localArgs );
			}
			Trace.Write( eTraceLevel.DEBUG4, "Exiting ChildOnValueChanged Method" );
		}

	}
}
