/*
 * Applies a domain-service ChangeSet to an OpenAccessContext by pairing each client entity in the
 * set with a store-side persistent object. The constructor indexes every non-custom entry, and the
 * internal methods then load or create store objects, check optimistic concurrency, copy client
 * values onto store objects, and add or delete them in the context. Each entry's PerObjectInfo
 * records whether Entity and StoreEntity have been exchanged, and every reader uses that flag to
 * pick which side is the client. Failures are not thrown to the caller; they are recorded on the
 * entry as ValidationResultInfo items with the numeric codes below, and each step returns false if
 * any entry failed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.ServiceModel.DomainServices.Server;
using Telerik.OpenAccess.Metadata;
using Telerik.OpenAccess.SPI.dataobjects;

namespace Telerik.OpenAccess.Ria
{
	internal sealed class AttachChanges : IEqualityComparer<object>
	{
		/// <summary>
		/// Error codes stored in ValidationResultInfo.ErrorCode, so callers can tell which step
		/// failed (lookup, version, add, delete, create, member read, member write or member
		/// compare).
		/// </summary>
		internal const int Error_ObjectNotAccessible = 1001;
		internal const int Error_ObjectVersionMismatch = 1002;
		internal const int Error_ObjectNotAdded = 1003;
		internal const int Error_ObjectNotDeleted = 1004;
		internal const int Error_ObjectNotCreated = 1005;
		internal const int Error_MemberRead = 1010;
		internal const int Error_MemberWrite = 1011;
		internal const int Error_MemberCompare = 1012;
		/// <summary>
		/// Member name put in ConflictMembers when a version comparison, rather than a property
		/// comparison, finds a conflict.
		/// </summary>
		internal const string VersionField = "OpenAccess Version";

		/// <summary>
		/// Per-entry state keyed by ChangeSetEntry reference; swapped is true while Entity holds
		/// the store object and StoreEntity holds the client object.
		/// </summary>
		private class PerObjectInfo
		{
			internal ChangeSetEntry entry;
			/// <summary>
			/// Set only for Insert and Update entries; it stays null when the context metadata has
			/// no type with the entity's full name.
			/// </summary>
			internal MetaPersistentType meta;
			internal bool swapped;

			internal PerObjectInfo(ChangeSetEntry e)
			{
				this.entry = e;
			}
		}

		private readonly OpenAccessContext _context;
		private readonly ChangeSet _changeSet;
		/// <summary>
		/// Uses this class as the comparer, so lookups go by reference identity and never by any
		/// Equals override on ChangeSetEntry.
		/// </summary>
		private readonly Dictionary<ChangeSetEntry, PerObjectInfo> _objectInfo;
		private readonly Func<ChangeSetEntry, IEnumerable<string>, bool> _conflict;
		private readonly Func<ChangeSetEntry, Exception, bool> _inaccessible;
		private readonly DomainServiceDescription _description;

		internal AttachChanges(ChangeSet changeSet, OpenAccessContext context, Action<object, ChangeSetEntry> fswap,
			Func<ChangeSetEntry, IEnumerable<string>, bool> conflict, Func<ChangeSetEntry, Exception, bool> inaccessible,
			DomainServiceDescription description)
		{
			_changeSet = changeSet;
			_context = context;
			_conflict = conflict;
			_inaccessible = inaccessible;
			_description = description;
			// Entries with Custom operations get no PerObjectInfo, so FindInfo throws if it is
			// later given one of them.
			_objectInfo = new Dictionary<ChangeSetEntry, PerObjectInfo>(changeSet.ChangeSetEntries.Count, this);
			foreach (ChangeSetEntry cse in changeSet.ChangeSetEntries)
			{
				switch (cse.Operation)
				{
					case DomainOperation.None:
					case DomainOperation.Insert:
					case DomainOperation.Update:
					case DomainOperation.Delete:
						PerObjectInfo objectInfo = _objectInfo[cse] = new PerObjectInfo(cse);
						// fswap is handed to the ChangeSet together with the entity and its entry;
						// the ChangeSet decides what it is used for.
						changeSet.Associate(cse.Entity, cse, fswap);
						if ((cse.Operation == DomainOperation.Update)
							|| (cse.Operation == DomainOperation.Insert))
						{
							objectInfo.meta = FindMeta(cse.Entity.GetType());
						}
						break;
					case DomainOperation.Custom:
						break;
				}
			}
		}

		internal bool ConfirmStoreEntities()
		{
			// Every entry is visited even after a failure, so all problems are recorded in one
			// pass rather than only the first.
			bool allOk = true;
			foreach (ChangeSetEntry cse in _changeSet.ChangeSetEntries)
			{
				switch (cse.Operation)
				{
					case DomainOperation.None:
						// A None entry with a null Entity has nothing to resolve and is skipped
						// without counting as a failure.
						if (cse.Entity != null)
						{
							if (!FindInContextOrReportUnresolvable(cse))
								allOk = false;
						}
						break;
					case DomainOperation.Insert:
						if (!CreateNewOrReportError(cse))
							allOk = false;
						break;
					case DomainOperation.Update:
					case DomainOperation.Delete:
						if (!FindInContextOrReportUnresolvable(cse))
							allOk = false;
						break;
					case DomainOperation.Custom:
						break;
				}
			}
			return allOk;
		}

		/// <summary>
		/// Entries whose metadata sets OptimisticConcurrencyControlStrategy.None are skipped; for
		/// the others, the store object is loaded if needed and any conflicting member names are
		/// stored in ConflictMembers.
		/// </summary>
		internal bool CheckConcurrencyControl()
		{
			bool allOk = true;
			foreach (ChangeSetEntry cse in _changeSet.ChangeSetEntries)
			{
				switch(cse.Operation)
				{
					case DomainOperation.Update:
						if (!HasNoneConcurrencyMode(cse))
						{
							if (FindInContextOrReportUnresolvable(cse))
							{
								IEnumerable<string> conflict = this.Verify(cse);
								if (conflict != null)
								{
									// The conflict callback is told about the entry before
									// ConflictMembers is written.
									_conflict(cse, conflict);
									cse.ConflictMembers = conflict;
									allOk = false;
								}
							}
						}
						break;
				}
			}
			return allOk;
		}

		/// <summary>
		/// Insert entries have all of their public properties copied before Update entries copy
		/// only the properties that differ from OriginalEntity. Both passes need StoreEntity to be
		/// non-null, which ConfirmStoreEntities arranges.
		/// </summary>
		internal bool CopyChanges()
		{
			bool allOk = true;
			foreach (ChangeSetEntry cse in _changeSet.ChangeSetEntries)
			{
				if (cse.Operation == DomainOperation.Insert)
				{
					if (!this.CopyAllValues(cse))
						allOk = false;
				}
			}
			foreach (ChangeSetEntry cse in _changeSet.ChangeSetEntries)
			{
				if (cse.Operation == DomainOperation.Update)
				{
					if (!this.CopyChangedValues(cse))
						allOk = false;
				}
			}
			return allOk;
		}

		internal bool PerformAddRemove()
		{
			bool allOk = true;
			foreach (PerObjectInfo info in _objectInfo.Values)
			{
				// When swapped, Entity holds the store object, so that side is the one added to or
				// deleted from the context.
				object store = info.swapped ? info.entry.Entity : info.entry.StoreEntity;
				switch (info.entry.Operation)
				{
					case DomainOperation.Insert:
						try
						{
							_context.Add(store);
						}
						catch (Exception e)
						{
							allOk = false;
							this.Report(info.entry, e.Message, Error_ObjectNotAdded, e.StackTrace, null, false);
						}
						break;
					case DomainOperation.Delete:
						try
						{
							_context.Delete(store);
						}
						catch (Exception e)
						{
							allOk = false;
							this.Report(info.entry, e.Message, Error_ObjectNotDeleted, e.StackTrace, null, false);
						}
						break;
				}
			}
			return allOk;
		}

		/// <summary>
		/// Toggles the flag on every call, so two swaps restore the original arrangement.
		/// </summary>
		private void Swap(PerObjectInfo info)
		{
			object client = info.entry.Entity;
			info.entry.Entity = info.entry.StoreEntity;
			info.entry.StoreEntity = client;
			info.swapped = !info.swapped;
		}

		/// <summary>
		/// With final set, the entry is first brought back to the unswapped arrangement, and then
		/// the ChangeSet is told to put StoreEntity in place of Entity; without final, it is a
		/// single toggle.
		/// </summary>
		internal void SwapEntity(ChangeSetEntry entry, bool final)
		{
			PerObjectInfo info = this.FindInfo(entry);
			if(final)
			{
				if (info.swapped)
					this.Swap(info);
				_changeSet.Replace(info.entry.Entity, info.entry.StoreEntity);
			}
			else
				this.Swap(info);
		}

		internal void SwapAllEntities()
		{
			foreach (PerObjectInfo info in _objectInfo.Values)
				this.Swap(info);
		}

		/// <summary>
		/// Searches from the last entry back to the first and matches by reference on either side,
		/// so the later entry wins if one object appears in two entries; returns null when nothing
		/// matches.
		/// </summary>
		internal ChangeSetEntry FindChangeSetEntry(object clientOrStore)
		{
			if (clientOrStore == null) throw new ArgumentNullException("clientOrStore");
			var cses = _changeSet.ChangeSetEntries;
			for (int ndx = cses.Count - 1; ndx >= 0; --ndx)
			{
				ChangeSetEntry cse = cses[ndx];
				if (object.ReferenceEquals(cse.Entity, clientOrStore) ||
					object.ReferenceEquals(cse.StoreEntity, clientOrStore))
					return cse;
			}
			return null;
		}

		private bool CopyAllValues(ChangeSetEntry entry)
		{
			bool allOk = true;
			var ai = this.FindInfo(entry);
			foreach (PropertyInfo pi in GetPersistentProperties(entry))
			{
				if (!this.CopyValue(ai, pi))
					allOk = false;
			}
			return allOk;
		}

		private bool CopyChangedValues(ChangeSetEntry entry)
		{
			bool allOk = true;
			List<PropertyInfo> changes;
			PerObjectInfo ai = this.FindChanges(entry, out changes);
			if (changes.Count > 0)
			{
				foreach (var pi in changes)
				{
					if (!this.CopyValue(ai, pi))
						allOk = false;
				}
			}
			return allOk;
		}

		private static bool IsPersistenceCapable(Type t)
		{
			return typeof(PersistenceCapable).IsAssignableFrom(t);
		}

		/// <summary>
		/// The client and store sides are chosen by the swapped flag. isRead is set once the client
		/// value has been obtained: an exception before that point is reported as Error_MemberRead,
		/// and one after it as Error_MemberWrite, with the property name as the source member.
		/// </summary>
		private bool CopyValue(PerObjectInfo ai, PropertyInfo pi)
		{
			object client = ai.swapped ? ai.entry.StoreEntity : ai.entry.Entity;
			object store = ai.swapped ? ai.entry.Entity : ai.entry.StoreEntity;
			bool isRead = false;
			try
			{
				if (pi.PropertyType.IsValueType || pi.PropertyType == typeof(string))
				{
					var v = pi.GetValue(client, null);
					isRead = true;
					pi.SetValue(store, v, null);
				}
				else if (IsPersistenceCapable(pi.PropertyType))
				{
					// Reference properties are copied only when the entry carries an association
					// for that member; without one, the store value is left as it is.
					if (ai.entry.Associations != null && ai.entry.Associations.ContainsKey(pi.Name))
					{
						int[] ids = ai.entry.Associations[pi.Name];
						if (ids == null || ids.Length == 0)
						{
							isRead = true;
							pi.SetValue(store, null, null);
						}
						else
						{
							// Association ids are indices into ChangeSetEntries, and only the
							// first id is used for a single reference. For example, an id of 3
							// resolves to the store-side object of entry 3.
							var v = FindConnected(ids[0]);
							isRead = true;
							pi.SetValue(store, v, null);
						}
					}
				}
				else if (pi.PropertyType == typeof(Blob))
				{
					var vo = (Blob)pi.GetValue(client, null);
					isRead = true;
					if (vo == null)
					{
						pi.SetValue(store, null, null);
					}
					else
					{
						// The new Blob must belong to the store object's IObjectScope. The
						// property is read back after it is set so the content is copied into
						// whatever instance the store object now holds.
						var con = Database.GetContext(store);
						var scope = con as IObjectScope;
						if (scope != null)
						{
							var vn = new Blob(scope);
							pi.SetValue(store, vn, null);
							vn = (Blob)pi.GetValue(store, null);
							this.CopyBlobContent(vo, vn);
						}
						else
						{
							throw new NotImplementedException("Not a valid StoreEntity");
						}
					}
				}
				else if (pi.PropertyType.IsArray)
				{
					// Arrays are copied by reference, and only on Insert and only when the
					// property has a setter; every other array case throws and is reported as a
					// member error.
					if (pi.CanWrite && (ai.entry.Operation == DomainOperation.Insert))
					{
						object v = pi.GetValue(client, null);
						isRead = true;
						pi.SetValue(store, v, null);
					}
					else
						throw new NotImplementedException("UpdateValue-Array");
				}
				else
				{
					// The remaining properties are handled as collections. On Insert, the store
					// list is refilled either from association ids, resolved to their store-side
					// objects, or else from the items of the client collection. Delete leaves the
					// list untouched, and any other operation throws.
					bool usesAssociation = (ai.entry.Associations != null) && ai.entry.Associations.ContainsKey(pi.Name);
					int[] associations = (usesAssociation) ? ai.entry.Associations[pi.Name] : null;

					IEnumerable ev = pi.GetValue(client, null) as IEnumerable;
					IList iv = pi.GetValue(store, null) as IList;

					if (ai.entry.Operation == DomainOperation.Insert)
					{
						if ((ev != null) && (iv != null))
						{
							if (usesAssociation)
							{
								iv.Clear();
								if (associations != null)
									for (int ndx = 0; ndx < associations.Length; ++ndx)
									{
										object ev0 = this.FindConnected(associations[ndx]);
										iv.Add(ev0);
									}
							}
							else
							{
								iv.Clear();
								foreach (object o in ev)
									iv.Add(o);
							}
						}
						else if (iv != null)
						{
							iv.Clear();
						}
					}
					else if (ai.entry.Operation != DomainOperation.Delete)
						throw new NotImplementedException("UpdateValue-Collection/Dictionary");
				}
				return true;
			}
			catch (Exception e)
			{
				Report(ai.entry, e.Message, (isRead) ? Error_MemberWrite : Error_MemberRead, e.StackTrace, new[] { pi.Name }, false);
			}
			return false;
		}

		private void CopyBlobContent(Blob src, Blob dest)
		{
			// Copies in 1024-byte blocks and then a final partial block. For example, with a
			// length of 2500 and full reads each time, the loop runs twice (2500 to 1476 to 452),
			// and the remaining 452 bytes go through the three-argument read and write.
			int len = (int)src.Length;
			dest.SetLength(len);
			if (len > 0)
			{
				const int blocksize = 1024;
				int offset = 0;
				byte[] buffer = new byte[blocksize];
				while (len > buffer.Length)
				{
					int r = src.Read(buffer, offset);
					dest.Write(buffer, offset);
					offset += r;
					len -= r;
				}
				if (len > 0)
				{
					int r = src.Read(buffer, offset, len);
					dest.Write(buffer, offset, len);
					offset += r;
				}
			}
		}
		
		/// <summary>
		/// Creates the error list on first use and assumes it is a List. The delete-conflict flag
		/// is overwritten by each report, so the last report decides it.
		/// </summary>
		private void Report(ChangeSetEntry entry, string message, int errorCode, string stackTrace, IEnumerable<string> sourceMemberNames, bool delConflict)
		{
			if (entry.ValidationErrors == null)
				entry.ValidationErrors = new List<ValidationResultInfo>();
			((List<ValidationResultInfo>)entry.ValidationErrors).Add(new ValidationResultInfo(message, errorCode, stackTrace, sourceMemberNames));
			entry.IsDeleteConflict = delConflict;
		}

		/// <summary>
		/// Always returns false, so the result can be passed straight back as an entry's failure
		/// outcome.
		/// </summary>
		internal bool ReportConcurrencyConflict(ChangeSetEntry entry, IEnumerable<string> conflictMembers)
		{
			entry.ConflictMembers = conflictMembers;
			if (entry.Operation == DomainOperation.Delete)
				entry.IsDeleteConflict = true;
			return false;
		}

		internal bool ReportUnresolvable(ChangeSetEntry entry, Exception exception)
		{
			this.Report(entry, exception.Message, Error_ObjectNotAccessible, exception.StackTrace, null, 
				entry.Operation == DomainOperation.Delete);
			return false;
		}

		private bool FindInContextOrReportUnresolvable(ChangeSetEntry cse)
		{
			try
			{
				// The store object is loaded by its key only when none is attached yet. A lookup
				// that finds nothing returns false without adding an error, while an exception is
				// reported and counts as a delete conflict for Delete entries.
				if (cse.StoreEntity == null)
				{
					ObjectKey oid = GetPersistentIdentity(cse);
					cse.StoreEntity = _context.GetObjectByKey(oid);
				}
				return cse.StoreEntity != null;
			}
			catch (Exception e)
			{
				this.Report(cse, e.Message, Error_ObjectNotAccessible, e.StackTrace, null,
					cse.Operation == DomainOperation.Delete);
				return false;
			}
		}

		private bool HasNoneConcurrencyMode(ChangeSetEntry entry)
		{
			if ((entry != null) && (entry.Entity != null))
			{
				MetaPersistentType mpt = FindMeta(entry.Entity.GetType());
				return (mpt != null)
					&& (mpt.OptimisticConcurrencyControlStrategy == OptimisticConcurrencyControlStrategy.None);
			}
			return false;
		}

		/// <summary>
		/// Only creates a store instance when none is attached, using the client entity's own
		/// new-instance method; a creation failure is recorded on the entry as
		/// Error_ObjectNotCreated.
		/// </summary>
		private bool CreateNewOrReportError(ChangeSetEntry cse)
		{
			if (cse.StoreEntity == null)
			{
				try
				{
					cse.StoreEntity = ((PersistenceCapable)cse.Entity).OpenAccessEnhancedNewInstance(null);
					if (cse.StoreEntity == null)
						throw new Exception("Instance not created");
				}
				catch (Exception e)
				{
					this.Report(cse, e.Message, Error_ObjectNotCreated, e.StackTrace, null, false);
				}
			}
			return true;
		}

		private IEnumerable<string> Verify(ChangeSetEntry entry)
		{
			object f1 = GetOldVersion(entry);
			// When the client version is the string "+", conflicts are found by comparing
			// properties; any other value, including "-" and null, is compared with the store
			// object's version.
			return object.Equals(f1, "+")
				? Concurrency_FindChangesAndVerifyChanged(entry)
				: Concurrency_VerifyVersion(f1, entry);
		}

		private bool IsDifferent(object orig, object client, Type t)
		{
			// Exactly one null means the values differ, and two nulls mean they are the same.
			// Value types and strings use Equals, persistent objects compare their object ids, and
			// Blobs use Equals.
			if (orig == null && client != null || client == null && orig != null) return true;
			if (orig == null && client == null) return false;
			if (t.IsValueType || t == typeof(string))
			{
				if (orig.Equals(client)) return false;
				return true;
			}
			if (orig is PersistenceCapable)
			{
				var oid0 = ((PersistenceCapable)orig).OpenAccessEnhancedGetObjectId();
				var oid1 = ((PersistenceCapable)client).OpenAccessEnhancedGetObjectId();
				if (oid0.Equals(oid1)) return false;
				return true;
			}
			if (orig is Blob)
			{
				if (orig.Equals(client)) return false;
				return true;
			}
			// Byte arrays return early only on a difference; arrays that are equal fall through to
			// the general array check below.
			byte[] ab0 = orig as byte[];
			byte[] ab1 = client as byte[];
			if (ab0 != null && ab1 != null)
			{
				int len = ab0.Length;
				if (ab1.Length != len) return true;
				for (int ndx = 0; ndx < len; ++ndx)
				{
					if (ab0[ndx] != ab1[ndx])
						return true;
				}
			}

			if (t.IsArray)
			{
				Array a = (Array)orig;
				Array b = (Array)client;
				int len = a.Length;
				if (b.Length != len)
					return true;
				t = t.GetElementType();
				for (int ndx = 0; ndx < len; ++ndx)
				{
					if (this.IsDifferent(a.GetValue(ndx), b.GetValue(ndx), t))
						return true;
				}
				return false;
			}

			// Collections are compared item by item in enumeration order, after a count check;
			// each item's runtime type guides the recursion. A type that fits none of the cases
			// throws, which FindChanges reports as Error_MemberCompare.
			var a1 = orig as ICollection;
			var b1 = client as ICollection;
			if (a1 != null && b1 != null)
			{
				if (a1.Count != b1.Count)
					return true;

				var ne0 = a1.GetEnumerator();
				var ne1 = b1.GetEnumerator();
				while (ne0.MoveNext() && ne1.MoveNext())
				{
					if (this.IsDifferent(ne0.Current, ne1.Current, ne0.Current.GetType()))
						return true;
				}
				return false;
			}
			throw new NotImplementedException("IsDifferent " + t.FullName);
		}

		/// <summary>
		/// All public properties of the client's runtime type are treated as persistent, with no
		/// filtering.
		/// </summary>
		private IEnumerable<PropertyInfo> GetPersistentProperties(ChangeSetEntry entry)
		{
			Type tc = entry.Entity.GetType();
			return tc.GetProperties();
		}

		/// <summary>
		/// Requires the client, store and original objects to share one exact runtime type. A
		/// missing OriginalEntity skips only the first check. A property that cannot be read or
		/// compared is reported and left out of the changes rather than stopping the scan.
		/// </summary>
		private PerObjectInfo FindChanges(ChangeSetEntry entry, out List<PropertyInfo> changes)
		{
			Type tc = entry.Entity.GetType();
			if ((entry.OriginalEntity != null) && (tc != entry.OriginalEntity.GetType()))
				throw new Exception("Original, Client and Store entity do not have the same type.");
			if (tc != entry.StoreEntity.GetType())
				throw new Exception("Original, Client and Store entity do not have the same type.");
			PerObjectInfo ai = this.FindInfo(entry);
			object orig = entry.OriginalEntity;
			object client = ai.swapped ? entry.StoreEntity : entry.Entity;
			changes = new List<PropertyInfo>();
			foreach (var pi in GetPersistentProperties(entry))
			{
				try
				{
					object vo = pi.GetValue(orig, null);
					object vc = pi.GetValue(client, null);

					if (this.IsDifferent(vo, vc, pi.PropertyType))
						changes.Add(pi);
				}
				catch (Exception e)
				{
					this.Report(entry, e.Message, Error_MemberCompare, e.StackTrace, new[] { pi.Name }, false);
				}
			}
			return ai;
		}

		/// <summary>
		/// Generic types are checked by their definition and their generic interfaces, non-generic
		/// types by the ICollection, IList and IDictionary interfaces. The check then recurses up
		/// the base types until it reaches object or null.
		/// </summary>
		private static bool IsCollectionType(Type t)
		{
			if (t == null || t == typeof(object) || t.IsValueType || t == typeof(string)) return false;
			if (t.IsGenericType)
			{
				Type gtd = t.GetGenericTypeDefinition();
				if (typeof(ICollection<>).IsAssignableFrom(gtd)) return true;
				if (typeof(IList<>).IsAssignableFrom(gtd)) return true;
				if (typeof(IDictionary<,>).IsAssignableFrom(gtd)) return true;
				if (t.GetInterfaces().Any(i => i.IsGenericType
					&& (i.GetGenericTypeDefinition() == typeof(ICollection<>)
						|| i.GetGenericTypeDefinition() == typeof(IList<>)
						|| i.GetGenericTypeDefinition() == typeof(IDictionary<,>)))) return true;
			}
			else
			{
				if (typeof(ICollection).IsAssignableFrom(t)) return true;
				if (typeof(IList).IsAssignableFrom(t)) return true;
				if (typeof(IDictionary).IsAssignableFrom(t)) return true;
			}
			return IsCollectionType(t.BaseType);
		}

		/// <summary>
		/// For each non-collection property that the client changed, the original value is compared
		/// with the value on the object selected here. Any property that also differs there is
		/// returned as a conflict, and null is returned when there is none.
		/// </summary>
		private IEnumerable<string> Concurrency_FindChangesAndVerifyChanged(ChangeSetEntry entry)
		{
			List<PropertyInfo> changes;
			PerObjectInfo info = this.FindChanges(entry, out changes);
			object client = info.swapped ? entry.Entity : entry.StoreEntity;
			object orig = info.entry.OriginalEntity;
			List<string> report = new List<string>();
			foreach (var pi in changes)
			{
				Type t = pi.PropertyType;
				if (!IsCollectionType(t))
				{
					object vo = pi.GetValue(orig, null);
					object vc = pi.GetValue(client, null);
					if (this.IsDifferent(vo, vc, pi.PropertyType))
						report.Add(pi.Name);
				}
			}
			return (report.Count > 0) ? report : null;
		}

		private IEnumerable<string> Concurrency_VerifyVersion(object oldV, ChangeSetEntry cse)
		{
			// A conflict is reported unless both versions are null or they are equal. A null on
			// only one side counts as a conflict.
			object v = KeyStateManager.GetVersion((PersistenceCapable)cse.StoreEntity);
			if (v == null && oldV == null)
				return null;
			if (v != null && oldV != null && v.Equals(oldV))
				return null;
			return new[] { VersionField };
		}

		/// <summary>
		/// Prefers the key kept in the client's KeyStateManager and builds one from the instance
		/// only when that key is null.
		/// </summary>
		private static ObjectKey GetPersistentIdentity(ChangeSetEntry cse)
		{
			if (cse.Entity is PersistenceCapable clientState)
			{
				ObjectKey oid = KeyStateManager.GetFrom(clientState);
				if (oid != null)
					return oid;
				return ObjectKey.Create(clientState);
			}
			
			throw new InvalidOperationException("Attempt to attach non-persistent or non-enhanced instance.");
		}

		private static object GetOldVersion(ChangeSetEntry client)
		{
			if (client.Entity is PersistenceCapable clientState)
			{
				if (clientState.OpenAccessEnhancedGetObjectId() is KeyStateManager state)
				{
					return state.GetClientVersion();
				}
				return "-";
			}
			throw new InvalidOperationException("Attempt to attach non-persistent or non-enhanced instance.");
		}

		private MetaPersistentType FindMeta(Type t)
		{
			// Matches by full type name, so a type with the same name from another assembly would
			// also match; returns null when there is no match.
			return _context.Metadata.PersistentTypes.FirstOrDefault((x => ((MetaType)x).FullName == t.FullName));
		}

		private PerObjectInfo FindInfo(ChangeSetEntry entry)
		{
			if (_objectInfo.TryGetValue(entry, out PerObjectInfo res))
				return res;
			throw new ArgumentOutOfRangeException("entry", entry, "Unknown ChangeSetEntry");
		}

		private object FindConnected(int clientId)
		{
			if ((clientId < 0) || (clientId >= _changeSet.ChangeSetEntries.Count))
				throw new ArgumentOutOfRangeException("clientId", clientId, "No description for such an entity in the change set.");
			var cse = _changeSet.ChangeSetEntries[clientId];
			var pi = FindInfo(cse);
			return pi.swapped ? cse.Entity : cse.StoreEntity;
		}

		bool IEqualityComparer<object>.Equals(object x, object y)
		{
			// Reference identity, paired with the runtime identity hash code, so the two stay
			// consistent even for types that override Equals and GetHashCode.
			return object.ReferenceEquals(x, y);
		}
		int IEqualityComparer<object>.GetHashCode(object obj)
		{
			return RuntimeHelpers.GetHashCode(obj);
		}
	}
}
