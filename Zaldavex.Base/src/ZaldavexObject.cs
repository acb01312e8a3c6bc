namespace Zaldavex.Base {
    using Zaldavex.Base.String;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Zaldavex.Base.Byte;
    /// <summary>
    /// Baseclass for all Zaldavex objects
    /// only this class can 
    /// create a List of Tangibles
    /// </summary>
    public class ZaldavexObject {
       public StringTangible[] StringTangibles;
       public Int32 StringTangibleLength;

       public ByteTangible[] ByteTangibles;
       public Int32 ByteTangibleLength;
        /// <summary>
        /// Caches the t type
        /// </summary>
        /// <param name="t">The type</param>
        public static ZaldavexType CacheType(Type t) {
			ZaldavexType aType = new ZaldavexType(t);
			// The indexer overwrites any existing entry, so caching a type twice replaces the
			// first ZaldavexType.
			Types[t] = aType;
			return aType;
        }

        #region IFace

        /// <summary>
        /// A ZaldavexObject can have a numer of ZaldavexBytes that 
        /// represents this instanzes convey information in bytes
        /// 
        /// use this property to sort this collection
        /// </summary>
		public List<ZaldavexByte> ZaldavexBytes {
			get;
			set;
		}

        #endregion IFace
        #region AL_Assisting Properties

        /// <summary>
        /// Id to identify an ZaldavexObject
        /// </summary>
        public int ZaldavexObjectId { get; set; }

        /// <summary>
        /// Level of this ZaldavexObject in the ZaldavexObject tree
        /// </summary>
        public Int32 ZaldavexObjectLevel {
            get {
                // The root has no parent and gets level 0; each step down adds 1.
                return (ZaldavexObjectParent?.ZaldavexObjectLevel ?? -1) + 1;
            }
        }
        /// <summary>
        /// Outputs a Debug String
        /// </summary>
        public string DebugPos {
            get {
                return ToString() + (ZaldavexObjectParent != null ? " < " + ZaldavexObjectParent.DebugPos : "");
            }
        }

        /// <summary>
        /// Parent object in the AL Tree
        /// </summary>
        public ZaldavexObject ZaldavexObjectParent { get; set; } = null;

        /// <summary>
        /// Offset in the text
        /// </summary>
        public Int32 ZaldavexObjectOffset { get; set; } = 0;

        #endregion AL_Assisting Properties

        #region Internal

        /// <summary>
        /// Collection of all ZaldavexTypes that were loaded until now
        /// </summary>
        public static Dictionary<Type, ZaldavexType> Types = new Dictionary<Type, ZaldavexType>();
        public static Int32 Counter = 0;


        #endregion Internal

        #region LengthCaching

        /// <summary>
        /// The String with which this class has been set
        /// </summary>
        private string _CachedZaldavexString = null;

        /// <summary>
        /// Saves the length of the cached String
        /// returns null if the cached String is null
        /// </summary>
        public Nullable<Int32> _StringLength = null;

        /// <summary>
        /// The Bytes with which this class has been set
        /// </summary>
        private byte[] _CachedZaldavexBytes = null;

        /// <summary>
        /// Saves the length of the cached Bytes
        /// returns null if the cached Bytes are null
        /// </summary>
        public Nullable<Int32> _BytesLength = null;

        #endregion LengthCaching
        #region Leaf-List

        /// <summary>
        /// If this object is a leaf it is a list with all actual characters as ZaldavexObjects otherwise
        /// it is a collection that has all leafs of the tree
        /// </summary>
        public List<ZaldavexObject> LeafList { get; set; } = null;

        #endregion Leaf-List
        /// <summary>
        /// Constructs an Zaldavex object
        /// </summary>
		private ZaldavexObject() {
			// The id is taken from a shared static counter that is not locked, so ids are unique
			// only when objects are created on one thread.
			ZaldavexObjectId = Counter++;

			Type type = this.GetType();
			// Each type's part layout is built once and shared through the static Types map; all
			// objects of one type get the same tangible arrays.
			if (!Types.ContainsKey(type)) {
				ZaldavexObject.CacheType(type);
			}
			ZaldavexType zaldavexType = ZaldavexObject.Types[type];
			this.StringTangibles = zaldavexType.StringTangibles;
			this.StringTangibleLength = zaldavexType.StringTangibleLength;

			this.ByteTangibles = zaldavexType.ByteTangibles;
			this.ByteTangibleLength = zaldavexType.ByteTangibleLength;

		}

		/// <summary>
		/// This constructor takes the layout given to it and does not add it to Types, so Infos can
		/// fail for a type that was never cached.
		/// </summary>
		public ZaldavexObject(ZaldavexType zaldavexType) {
			ZaldavexObjectId = Counter++;
			this.StringTangibles = zaldavexType.StringTangibles;
			this.StringTangibleLength = zaldavexType.StringTangibleLength;

			this.ByteTangibles = zaldavexType.ByteTangibles;
			this.ByteTangibleLength = zaldavexType.ByteTangibleLength;
		}


        #region String

        /// <summary>
        /// Gets the length of the String saved in this object without
        /// creating the String
        /// 
        /// Useful when this object is added to another object 
        /// and then the new String is requested
        /// </summary>
        public Int32 StringLength {
            get {
                // The length is summed once and then cached; ClearStringCache does not reset it,
                // only a parse does.
                if (!_StringLength.HasValue) {
                    _StringLength = 0;
                    foreach (StringTangible aTan in StringTangibles) {
                        _StringLength += aTan.GetLength(aTan.GetValue(this));
                    }
                }
                return _StringLength.Value;
            }
        }

        /// <summary>
        /// Clears the cache for the String
        /// </summary>
        public void ClearStringCache() {
            _CachedZaldavexString = null;
        }

        /// <summary>
        /// Sets and Gets the Content as String
        /// </summary>
        public string String {
            get {
                if (_CachedZaldavexString == null) {
                    //This is fast
                    Int32 stringCount = StringTangibleLength;
                    string[] result = new string[stringCount];
                    for (Int32 iLoop = 0; iLoop < stringCount; iLoop++) {
                        StringTangible aTan = StringTangibles[iLoop];
                        // A part that produces null adds nothing to the text rather than failing
                        // the concatenation.
                        result[iLoop] = aTan.Produce(aTan.GetValue(this)) ?? "";
                    }
                    _CachedZaldavexString = string.Concat(result);
                }
                return _CachedZaldavexString;
            }
            set {
                //This is slow
                //This algorithmus tries to set the value
                //of the String
                string old = this.String;
                Int32 stringCount = StringTangibleLength;
                try {
                    ZaldavexStringState aState = new ZaldavexStringState();
                    aState.String = value;

                    Object aObject = this;
                    ZaldavexString.ZaldavexObjectConverter.Consume(aState, null, ref aObject);

                    // The length comes from how far the parser got, not from summing the parts,
                    // and is stored even when the parse is then rejected.
                    _StringLength = aState.Offset;

                    // The text cache is cleared after every parse, so the next get rebuilds it
                    // from the parsed parts.
                    ClearStringCache();
                    ClearByteCache();
                    _BytesLength = null;

                    // The converter can finish without throwing yet mark the state as failed;
                    // turning that into an exception sends it through the same restore path as a
                    // thrown error.
                    if (!aState.Result) {
                        throw new Exception("Something went wrong");
                    }
                } catch (Exception e) {
                    ZaldavexStringState aState = new ZaldavexStringState();
                    aState.String = old;

                    Object aObject = this;
                    ZaldavexString.ZaldavexObjectConverter.Consume(aState, null, ref aObject);

                    _StringLength = aState.Offset;

                    ClearStringCache();
                    throw e;
                }
            }
        }

        /// <summary>
        /// Same as the setter but the result is returned instead of thrown as an exception
        /// </summary>
        /// <param name="value">The value</param>
        /// <returns>WWhether the value was accepted</returns>
        public Boolean TryParse(string value) {
            // Unlike the setter, a failure here does not restore the old content, so after false
            // the object may hold a partly parsed state.
            Boolean accepted = true;
            try {
                ZaldavexStringState aState = new ZaldavexStringState();
                aState.String = value;

                Object aObject = this;
                ZaldavexString.ZaldavexObjectConverter.Consume(aState, null, ref aObject);

                _StringLength = aState.Offset;

                ClearStringCache();
                ClearByteCache();
                _BytesLength = null;

                if (!aState.Result) {
                    throw new Exception("Something went wrong");
                }
            } catch (Exception) {
                accepted = false;
            }
            return accepted;
        }

        /// <summary>
        /// Override this method to validate the given String
        /// </summary>
        /// <returns></returns>
        public virtual Boolean ValidateString() {
            return true;
        }

        #endregion String
        #region Bytes

        /// <summary>
        /// Gets the Length of the bytes saved in this object without
        /// creating the bytes
        /// 
        /// Useful when this objects length is needed
        /// </summary>
        public Int32 BytesLength {
			get {
				// Cached after the first sum; ClearByteCache leaves it as it is, and only a parse
				// updates it.
				if (!_BytesLength.HasValue) {
					_BytesLength = 0;
					foreach (ByteTangible aTan in ByteTangibles) {
						_BytesLength += aTan.Converter.GetLength(aTan.GetValue(this), aTan);
					}
				}
				return _BytesLength.Value;
			}
		}

        /// <summary>
        /// Clears the cache for the bytes
        /// </summary>
        public void ClearByteCache() {
			_CachedZaldavexBytes = null;
		}

        /// <summary>
        /// Sets and Gets the Content as Byte[]
        /// </summary>
        public byte[] Bytes {
			get {
				if (_CachedZaldavexBytes == null) {
					Int32 byteCount = ByteTangibleLength;
					byte[][] result = new byte[byteCount][];
					for (Int32 iLoop = 0; iLoop < byteCount; iLoop++) {
						ByteTangible aTan = ByteTangibles[iLoop];
						result[iLoop] = aTan.Converter.Produce(aTan.GetValue(this), aTan);
					}
					_CachedZaldavexBytes = ZaldavexByteState.Concat(result);
				}
				return _CachedZaldavexBytes;
			}
			set {
				//This is slow
				//This algorithmus tries to set the value
				//of the Bytes
				byte[] old = this.Bytes;
				Int32 byteCount = ByteTangibleLength;
				try {
					ZaldavexByteState aState = new ZaldavexByteState();
					aState.Bytes = value;

					Object aObject = this;
					ZaldavexByte.ZaldavexObjectConverter.Consume(aState, null, ref aObject, null);

					// As with the text, the byte length is the parser's end offset, even for a
					// rejected parse.
					_BytesLength = aState.Offset;
					ClearStringCache();
					_StringLength = null;

					ClearByteCache();

					if (!aState.Result) {
						throw new Exception("Something went wrong");
					}
				} catch (Exception e) {
					ZaldavexByteState aState = new ZaldavexByteState();
					aState.Bytes = old;

					Object aObject = this;
					ZaldavexByte.ZaldavexObjectConverter.Consume(aState, null, ref aObject, null);

					_BytesLength = aState.Offset;

					ClearByteCache();
					throw e;
				}
			}
		}

        /// <summary>
        /// Override this method to validate the given Bytes
        /// </summary>
        /// <returns></returns>
        public virtual Boolean ValidateBytes() {
            return true;
        }
        #endregion Bytes

        /// <summary>
        /// Returns <see cref="Zaldavex.Base.ZaldavexObject.GetType()"/> (<see cref="Zaldavex.Base.ZaldavexObject.ZaldavexObjectId"/>)
        /// </summary>
        /// <returns>The name of the Zaldavex code</returns>
        public override string ToString() {
            return this.GetType().FullName + " " + ZaldavexObjectId;
        }

        /// <summary>
        /// Returns a list of strings/ other ZaldavexObjects that this object consists off
        /// </summary>
        public List<Object> StringChildren {
            get {
                return StringTangibles.Select(p => p.GetValue(this)).ToList();
            }
        }

        /// <summary>
        /// Returns true if this is not an 'Container' Object
        /// </summary>
        public virtual Boolean IsLeaf {
            get {
                return false;
            }
        }

        /// <summary>
        /// Collection of AdditionalInformations
        /// </summary>
        public List<AdditionalInformation> Infos {
            get {
                // Assumes the type is already in Types; otherwise the lookup throws.
                return Types[GetType()].AdditionalInformations.Values.ToList();
            }
        }

        /// <summary>
        /// Gets the position of the given child in a flat string representation
        /// </summary>
        /// <param name="child">The child object</param>
        /// <returns>Position starting with 0</returns>
        public int GetChildPosition(object child) {
            // The position is absolute: the parent's position of this object is added first, then
            // the lengths of every child before the given one.
            Int32 offset = ZaldavexObjectParent?.GetChildPosition(this) ?? 0;

            foreach (StringTangible aChild in this.StringTangibles) {
                Object value = aChild.GetValue(this);
                Boolean isSublist = false;
                // For a list part, only the entries before the match are counted; a match stops
                // both the inner and the outer loop.
                if (aChild.BaseType == typeof(List<ZaldavexObject>)) {
                    IEnumerable<ZaldavexObject> list = (IEnumerable<ZaldavexObject>)value;
                    foreach (var subChild in list) {
                        isSublist = false;
                        if (subChild.Equals(child)) {
                            isSublist = true;
                            break;
                        }
                        offset += subChild.StringLength;
                    }
                    if (isSublist) {
                        break;
                    }
                } else {
                    if (value.Equals(child)) {
                        break;
                    }
                    // If the child is never found, the total length of all parts is returned, the
                    // same as an offset just past the end.
                    offset += aChild.GetLength(value);
                }
            }
            return offset;
        }

        /// <summary>
        /// Returns this objects underlying leaf that might refer to the given index
        /// </summary>
        /// <param name="index">The index</param>
        /// <returns>Leaf or null</returns>
        public ZaldavexObject GetCodeObject(Int32 index) {
            ZaldavexObject result = null;
            // The leaf list is built only once; later changes to the tree are not seen until
            // CreateLeafList runs again.
            if (LeafList == null) CreateLeafList();

            foreach (var child in LeafList) {
                // The lower bound is exclusive and the upper one inclusive, so an index equal to a
                // leaf's offset belongs to the leaf before it. Example: a leaf at offset 3 with
                // length 2 answers indices 4 and 5.
                if (index > child.ZaldavexObjectOffset && index <= child.ZaldavexObjectOffset + child.StringLength) {
                    result = child;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the next leaf
        /// </summary>
        /// <param name="returnIfThisIsLeaf">If this object is a leaf, this can be returned</param>
        /// <returns>Next leaf or null</returns>
        public ZaldavexObject GetNextLeaf(Boolean returnIfThisIsLeaf) {
            ZaldavexObject result = null;
            if (IsLeaf) {
                if (returnIfThisIsLeaf) {
                    result = this;
                } else if (ZaldavexObjectParent != null) {
                    result = SearchInParent(this);
                }
            } else {
                if (StringChildren == null) {
                    throw new Exception();
                }
                // The loop stops at the first child that yields a leaf.
                foreach (var child in StringChildren) {
                    if (child is ZaldavexObject) {
                        if (((ZaldavexObject)child).IsLeaf) {
                            result = (ZaldavexObject)child;
                            break;
                        }
                        result = ((ZaldavexObject)child).GetNextLeaf(true);
                        if (result != null) {
                            break;
                        }
                    } else {
                        IList list = child as IList;
                        // Only the first entry of a list child is looked at.
                        if (list != null && list.Count > 0 && list[0] is ZaldavexObject) {
                            result = ((ZaldavexObject)list[0]).GetNextLeaf(true);
                            if (result != null) {
                                break;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Starts search in this objects parent from this.NextLeaf
        /// </summary>
        /// <param name="zaldavexObject">This object</param>
        /// <returns>The next leaf</returns>
        private ZaldavexObject SearchInParent(ZaldavexObject zaldavexObject) {
            var result = (ZaldavexObject)null;
            Boolean search = false;
            if (ZaldavexObjectParent != null) {
                // Siblings after the given object are searched in order, both inside list parts
                // and among direct children; if nothing follows, the search moves up to the
                // parent's own siblings.
                foreach (var child in ZaldavexObjectParent.StringChildren) {
                    if (child is IList) {
                        foreach (ZaldavexObject listChild in (IList)child) {
                            if (listChild == zaldavexObject) {
                                search = true;
                            } else if (search) {
                                result = listChild.GetNextLeaf(true);
                                if (result != null) {
                                    break;
                                }
                            }
                        }
                    }
                    if (result != null) {
                        break;
                    }

                    if (search && child is ZaldavexObject) {
                        result = ((ZaldavexObject)child).GetNextLeaf(true);
                        if (result != null) {
                            break;
                        }
                    }


                    if (child is ZaldavexObject && ((ZaldavexObject)child) == zaldavexObject) {
                        search = true;
                    }
                }

                if (result == null) {
                    result = ZaldavexObjectParent.SearchInParent(ZaldavexObjectParent);
                }
            }
            return result;
        }

        /// <summary>
        /// Creates a list of all leafs
        /// </summary>
        public List<ZaldavexObject> CreateLeafList() {
            var result = new List<ZaldavexObject>();
            // StringChildren is never null here because Select always returns a list, so the leaf
            // and exception branches below are not reached through this check.
            if (StringChildren != null) {
                foreach (var child in StringChildren) {
                    AddToList(result, child);
                }
            } else if (IsLeaf) {
                result.Add(this);
            } else {
                throw new Exception("Aus diesem Knoten(" + ToString() + ") konnte keine Liste erzeugt werden");
            }
            LeafList = result;
            return result;
        }

        /// <summary>
        /// Adds the given object to the given list
        /// recurses object if it is a list, leaf or a container and has StringChildren set
        /// </summary>
        /// <param name="list">The recipient</param>
        /// <param name="newObject">The new object</param>
        /// <returns>List</returns>
        private List<ZaldavexObject> AddToList(List<ZaldavexObject> list, Object newObject) {
            // Strings are IEnumerable too; a string part holds no leaves and is skipped.
            if (newObject is string) {
            } else if (newObject is IEnumerable) {
                foreach (var child in (IEnumerable)newObject) {
                    AddToList(list, child);
                }
            } else if (newObject is ZaldavexObject) {
                if (((ZaldavexObject)newObject).IsLeaf) {
                    list.Add((ZaldavexObject)newObject);
                } else if (((ZaldavexObject)newObject).StringChildren != null) {
                    foreach (var child in ((ZaldavexObject)newObject).StringChildren) {
                        AddToList(list, child);
                    }
                } else {
                    throw new Exception("Ein Knoten(" + newObject.ToString() + ") konnte nicht weiter aufgelöst werden");
                }
            } else if (newObject != null) {
                throw new Exception("Ein Element(" + newObject.ToString() + ") konnte der Liste nicht hinzugefügt werden");
            }
            return list;
        }

        /// <summary>
        /// Gibt das Objekt zurück was entfernt und hinzugefügt werden muss um objectList in der Form zu erreichen wie LeafList
        /// </summary>
        /// <param name="objectList">String in Listenform</param>
        /// <returns>Hinzugefügt und Entfernt Objekt in einer Liste</returns>
        public ChangeResult GetLeafChanges(List<ZaldavexObject> objectList) {
            LinkedList<ZaldavexObject> resultList = new LinkedList<ZaldavexObject>();
            if (LeafList == null) {
                CreateLeafList();
            }
            bool finished = false;
            int i = 0, j = 0;
            int leafListSize = LeafList.Count;
            int objectListSize = objectList.Count;

            List<ZaldavexObject> removeListe = new List<ZaldavexObject>();
            List<ZaldavexObject> addListe = new List<ZaldavexObject>();

            try {
                while (!finished) {
                    if (i >= leafListSize) {
                        if (j < objectListSize) {
                            // Whichever list runs out first, everything left in the other one is
                            // reported in full as added or removed.
                            addListe.AddRange(objectList.GetRange(j, objectListSize - j));
                        }
                        finished = true;
                        continue;
                    } else if (j >= objectListSize) {
                        if (i < leafListSize) {
                            removeListe.AddRange(LeafList.GetRange(i, leafListSize - i));
                        }
                        finished = true;
                        continue;
                    }

                    // On a mismatch, both lists are scanned ahead in turns until one side shows
                    // the other's current element again; the first match found wins, so the result
                    // is not always a minimal edit. Example: leaves A,B,C against A,C gives l=2
                    // matching C, so B goes to the removed list and i moves to 2.
                    if (!LeafList[i].Equals(objectList[j])) {
                        bool found = false;
                        int l = i + 1, m = j + 1;
                        while (!found) {
                            // Neither list holds the other's current element further on, so the
                            // pair counts as one replacement: the new element is added and the old
                            // leaf removed.
                            if (l == leafListSize && m == objectListSize) {
                                addListe.Add(objectList[j]);
                                removeListe.Add(LeafList[i]);
                                found = true;
                            }
                            if (l < leafListSize && !found) {
                                if (LeafList[l].Equals(objectList[j])) {
                                    int rangeSize = l - i;
                                    removeListe.AddRange(LeafList.GetRange(i, rangeSize));
                                    // i is set to the match and then incremented at the end of the
                                    // loop, so the matched pair is consumed in the same step and
                                    // not compared again.
                                    i = l;
                                    found = true;
                                }
                                l++;
                            }

                            if (m < objectListSize && !found) {
                                if (LeafList[i].Equals(objectList[m])) {
                                    int rangeSize = m - j;
                                    addListe.AddRange(objectList.GetRange(j, rangeSize));
                                    j = m;
                                    found = true;
                                }
                                m++;
                            }
                        }
                    }
                    i++;
                    j++;
                }
            } catch (Exception e) {
                throw e;
            }
            return new ChangeResult() {
                AddedObjectList = addListe,
                RemovedObjectList = removeListe
            };
        }

        public class ChangeResult {
            public List<ZaldavexObject> AddedObjectList { get; set; }
            public List<ZaldavexObject> RemovedObjectList { get; set; }

            /// <summary>
            /// Returns true if the <see cref="Zaldavex.Base.ZaldavexObject.ChangeResult.AddedObjectList" />
            /// and the <see cref="Zaldavex.Base.ZaldavexObject.ChangeResult.RemovedObjectList" /> do not exsitt
            /// </summary>
            /// <returns>Wether this change result is empty</returns>
            public Boolean IsEmpty() {
                // Only true when both lists are null; GetLeafChanges always sets both, so its
                // result is never empty by this test even when nothing changed.
                return AddedObjectList == null && RemovedObjectList == null;
            }
        }

        /// <summary>
        /// Compares to <see cref="ZaldavexObject"/> by <see cref="Type"/> and <see cref="ZaldavexObject.String"/>
        /// </summary>
        /// <param name="other">Object to compare to</param>
        public bool Equals(ZaldavexObject other) {
            try {
                // A null other causes an exception here, which is caught and gives false; so does
                // any failure while building either String.
                return (this.GetType() == other.GetType()
                    //The following line is slow!
                    && String.Equals(other.String)
                );
            } catch {
                return false;
            }
        }
        /// <summary>
        /// Compares to <see cref="ZaldavexObject"/> by <see cref="Type"/> and <see cref="ZaldavexObject.String"/>
        /// </summary>
        private class ZaldavexObjectComparer : IEqualityComparer<ZaldavexObject> {
            public bool Equals(ZaldavexObject x, ZaldavexObject y) {
                try {
                    return (x.Equals(y));
                } catch {
                    return false;
                }
            }
            /// <summary>
            /// Builds a HashCode from the Type and the <see cref="Zaldavex.Base.ZaldavexObject"/> native
            /// string handling
            /// </summary>
            /// <param name="obj">The object of which the HashCode is build</param>
            /// <returns>HashCode in int</returns>
            public int GetHashCode(ZaldavexObject obj) {
                // Built from the same two values Equals compares, so equal objects always get
                // equal hash codes.
                return obj.String.GetHashCode()
                    +
                    obj.GetType().GetHashCode();
            }
        }
    }
}
