using System;
using System.Text;
using Infragistics.WebUI.Shared;
namespace Infragistics.WebUI.CalcEngine
{
	/// <summary>
	/// The reference base class that provides behavior for the derived classes. This class is abstract.
	/// </summary>
	/// <seealso cref="IUltraCalcReference"/>
	public abstract class RefBase : IUltraCalcReference
	{
		/// <summary>
		/// Contructor for the RefBase class.
		/// </summary>
		public RefBase() 
		{
			this.formulaStates = new UltraCalcFormulaStates();
		}

		/// <summary>
		/// Returns an object that provides context for a reference.
		/// </summary>
		/// 
		/// <remarks>
		/// <para class="body">
		/// The <b>Context</b> of a reference is implemented by derived classes. In the base implementation,
		/// <b>Context</b> returns a null.
		/// </para>
		/// </remarks>
		public virtual object Context
		{
			get { return null; }
		}

		/// <summary>
		/// Indicates if a reference is anchored.
		/// </summary>
		public virtual bool IsAnchored { get { return true; } }

		/// <summary>
		/// Returns true if the reference is a range of references.
		/// </summary>
		public virtual bool IsRange { get { return false; } }

		/// <summary>
		/// Returns the base reference of a wrapped reference, or the
		/// <b>RefBase</b> object if it is not a wrapped reference.
		/// </summary>
		public virtual RefBase WrappedReference { get { return this; } }

		/// <summary>
		/// Returns the parser object for a reference.
		/// </summary>
		/// 
		/// <remarks>
		/// <para class="body">
		/// Each reference has an internal object of the <see cref="RefParser"/> class that
		/// provides a representation of the path of the reference. The <b>ParsedReference</b>
		/// property is used by the API to gain access to this <b>RefParser</b> object.
		/// </para>
		/// </remarks>
		public virtual RefParser ParsedReference
		{
			get 
			{ 
				// The parser is created on first use and cached. AbsoluteName is parsed only once,
				// even if the path later changes, unless the setter replaces it.
				if ( this.rp == null )
					this.rp = this.CreateParsedReference();

				return this.rp; 
			}
			set { this.rp = value; }
		}

		/// <summary>
		/// Returns the relative reference path of a reference.
		/// </summary>
		/// 
		/// <remarks>
		/// <para class="body">
		/// In the base implementation, the <b>RelativeReference</b> and <b>ParsedReference</b> properties
		/// are identical, and setting the <b>RelativeReference</b> is not supported.
		/// </para>
		/// </remarks>
		public virtual RefParser RelativeReference 
		{
			get { return this.ParsedReference; }
			// Base references are anchored, so their relative path cannot be replaced.
			// RefUnAnchored is the wrapper used when it has to be set.
			set { throw new UltraCalcException( SR.GetString("Error_AnchoredReference", GetType().ToString() + " " + this.ElementName ) ); }
		}

		/// <summary>
		/// Method returns the root of the element's parent.
		/// </summary>
		protected virtual RefBase FindRoot() { return this.BaseParent.FindRoot(); }

		/// <summary>
		/// Gets a reference to the parent of the current element.
		/// </summary>
		public virtual RefBase FindParent() { return this.BaseParent; }

		/// <summary>
		/// Method returns a collection object that references all elements that are at the level
		/// specified in the scope path, including the current reference.
		/// </summary>
		public virtual IUltraCalcReferenceCollection ScopedReferences( RefParser scopeRP )
		{
			throw new UltraCalcException( SR.GetString("Error_ReferenceNotEumerable", GetType().ToString() + " " + this.ElementName ) );
		}

		/// <summary>
		/// Override to enhance the code that uses each tuple in the parser to build
		/// the reference.
		/// </summary>
		/// <param name="buildRP">Parser object that contains the scopes to build.</param>
		/// <param name="forceDataRef">If true, results in returning a reference that is a data reference (as opposed to a summary reference).</param>
		/// <returns>The newly created IUltraCalcReference object.</returns>
		protected virtual IUltraCalcReference BuildReference( RefParser buildRP, bool forceDataRef )
		{
			System.Collections.IEnumerator enumerator = buildRP.GetEnumerator();
			return RefLoop( this, enumerator, forceDataRef );
		}

		/// <summary>
		/// Method throws the loop through each tuple using the collection enumerator. To create
		/// the reference, this method uses the FindXxxx methods that are overridden in the more
		/// specific derived classes.
		/// </summary>
		protected IUltraCalcReference RefLoop( RefBase start, System.Collections.IEnumerator tupleEnum, bool forceDataRef )
		{
			RefTuple tuple = null;
			IUltraCalcReference curRef = start;
		
			while ( tupleEnum.MoveNext() )
			{
				// Null when the previous step produced a reference that is not a RefBase. The next
				// tuple would then dereference null and throw, and CreateReference's catch turns
				// that into an error.
				RefBase baseRef = curRef as RefBase;

				// current value of the enumerator is a tuple, so break it apart
				// and create the new references
				// the parser was validated when the original reference was created.
				tuple = (RefTuple) tupleEnum.Current;
				
				switch ( tuple.Type )
				{
					case RefTuple.RefType.Parent:	// parent node - scoping is not allowed
						// A parent step cannot carry a scope; only Any is accepted.
						if ( tuple.Scope != RefTuple.RefScope.Any )
							return new UltraCalcReferenceError( null, SR.GetString("Error_UnexpectedScope", GetType().ToString() + " " + this.ElementName, tuple.Scope ) );
						curRef = baseRef.FindParent();
						break;
					case RefTuple.RefType.ExplicitThis:	// should not be explicit this , we create those
						return new UltraCalcReferenceError( null, SR.GetString("Error_ExplicitThis", GetType().ToString() + " " + this.ElementName ) );
					case RefTuple.RefType.Identifier:
						switch ( tuple.Scope )
						{
							case RefTuple.RefScope.Any:
								curRef = baseRef.FindItem( tuple.Name );
								break;
							case RefTuple.RefScope.All:
								// Scope-all is accepted only on the final tuple, because it yields
								// a collection that cannot be navigated further.
								if ( tuple.Last == true )
									curRef = baseRef.FindAll( tuple.Name );
								else
									return new UltraCalcReferenceError( null, SR.GetString("Error_ScopeAllNotLast", GetType().ToString() + " " + this.ElementName, tuple.Name ) );
								break;
							case RefTuple.RefScope.SummaryValue:
								curRef = baseRef.FindSummaryItem( tuple.Name );
								break;
							case RefTuple.RefScope.Identifier:
								curRef = baseRef.FindItem( tuple.Name, tuple.ScopeID );
								break;
							case RefTuple.RefScope.Index:
								curRef = baseRef.FindItem( tuple.Name, tuple.ScopeIndex, false );
								break;
							case RefTuple.RefScope.RelativeIndex:
								curRef = baseRef.FindItem( tuple.Name, tuple.ScopeIndex, true );
								break;
							default:
								return new UltraCalcReferenceError( null, SR.GetString("Error_UnknownScope", GetType().ToString() + " " + this.ElementName, tuple.Scope ) );
						}
						break;
					default:
						return new UltraCalcReferenceError( null, SR.GetString("Error_UnknownRefType", GetType().ToString() + " " + this.ElementName, tuple.Type ) );
				}

				//if we are suppose to force data references then find the index item if this
				//isn't it.
				if ( forceDataRef == true && curRef.IsDataReference == false 
					&& !( curRef  is UltraCalcReferenceError ) )
					curRef = baseRef.FindItem( tuple.Name, 0, false );

				// Stops at the first error, so later tuples are never applied to an error object.
				if ( curRef is UltraCalcReferenceError )
					return curRef;
			}
			// last object is the new ref object requested in the create reference call
			return curRef;
		}

		/// <summary>
		/// Gets a string representation of the reference.
		/// </summary>
		/// 
		/// <remarks>
		/// <para class="body">
		/// <b>AbsoluteName</b> returns a string, which is a valid reference from the root
		/// to this reference object.
		/// </para>
		/// </remarks>
		/// 
		/// <seealso cref="NormalizedAbsoluteName"/>
		public virtual string AbsoluteName 
		{ 
			get 
			{
				// first we need to get our parent full name
				string path = this.BaseParent.AbsoluteName + "/" + this.ElementName;
				return path;
			} 
		}

		/// <summary>
		/// Gets a normalized string representation of the reference.
		/// </summary>
		/// 
		/// <seealso cref="AbsoluteName"/>
		public virtual string NormalizedAbsoluteName { get { return this.ParsedReference.ToString(); } }

		/// <summary>
		/// Gets or sets the value of this reference.  Sets are restricted to subclasses that support
		/// clearing or assigning constants into the element's data and does not ensure that the results
		/// are valid.
		/// </summary>
		public virtual UltraCalcValue Value 
		{ 
			// The default value is a #VALUE error, not null.
			get { return new UltraCalcValue( new UltraCalcErrorValue( UltraCalcErrorCode.Value ) ); } 
			set { throw new UltraCalcException( SR.GetString("Error_ReadOnlyReference", GetType().ToString() + " " + this.ElementName ) ); }
		}

		/// <summary>
		/// Gets the formula (if one exists or else null) that is attached to this element.
		/// </summary>
		public virtual IUltraCalcFormula Formula { get { return null; } }
				
		#region ManageFormulaStates
		/// <summary>
		/// Gets or sets the recalc deferred state for a formula.
		/// </summary>
		/// 
		/// <remarks>
		/// <para class="body">
		/// When <b>RecalcDeferred</b> is true, then the engine will delay recalculating this formula until
		/// all other formulas have been recalculated.
		/// </para>
		/// </remarks>
		virtual public bool RecalcDeferred { get { return this.formulaStates.RecalcDeferred; } set { this.formulaStates.RecalcDeferred = value; } }
		
		/// <summary>
		/// Gets or sets the visible recalculation state for a formula.
		/// </summary>
		/// 
		/// <remarks>
		/// <para class="body">
		/// When <b>RecalcVisible</b> is set to true, the calculation engine containing this formula will
		/// be marked as needing recalculation even if other formulas do not depend on this value.
		/// </para>
		/// </remarks>
		virtual public bool RecalcVisible { get { return this.formulaStates.RecalcVisible; } set { this.formulaStates.RecalcVisible = value; } }
		#endregion //ManageFormulaStates
		
		/// <summary>
		/// Gets flag indicating whether a relative reference specifies has a relative index.
		/// </summary>
		public virtual bool HasRelativeIndex { get { return false; } }
		
		/// <summary>
		/// Gets flag indicating whether a relative reference specifies an absolute index.
		/// </summary>
		public virtual bool HasAbsoluteIndex { get { return false; } }
		
		/// <summary>
		/// Gets flag indicating whether a relative reference specifies a scope all.
		/// </summary>
		public virtual bool HasScopeAll { get { return false; } }

		/// <summary>
		/// Replaces the relative index of this RefParser with an index to that of given reference
		/// </summary>
		/// <param name="inReference">Reference that the current reference uses as an anchor</param>
		public virtual void MarkRelativeIndices( IUltraCalcReference inReference ) 
		{
			if ( ! ( inReference is RefBase ) )
				return;

			this.ParsedReference.MarkRelativeIndices( ((RefBase) inReference).ParsedReference, false );
		}
		
		/// <summary>
		/// Method returns a relative reference to the object model element based on the
		/// string inReference.
		/// </summary>
		public virtual IUltraCalcReference CreateReference( string inReference )
		{
			try
			{
				RefParser parsedRef = new RefParser( inReference );

				if ( parsedRef.TupleCount == 0 )
					throw new UltraCalcException( SR.GetString("Error_RefMalformed", GetType().ToString() + " " + this.ElementName, inReference ) );
				
				IUltraCalcReference resultRef;

				RefBase resultRefBase;

				// root and fully qualified are almost the same except with fully qualified the
				// first element must be the root.
				if ( parsedRef.IsFullyQualified || parsedRef.IsRoot )
				{
					RefBase rootRef = this.FindRoot();
					
					if ( rootRef != this )
						return rootRef.CreateReference( inReference );
				}
				
				// An empty path was already rejected above, so BuildReference sees at least one
				// tuple.
				resultRef = this.BuildReference( parsedRef, false );

				if ( resultRef is UltraCalcReferenceError )
					return new UltraCalcReferenceError( inReference, ((UltraCalcReferenceError) resultRef).Message );
				
				if ( resultRef == null )
					return new UltraCalcReferenceError( inReference );
				
				// build reference may return a IUltraCalcReference that isn't necessarily a
				// RefBase
				resultRefBase = resultRef as RefBase;

				//If this is an anchored reference then wrap it
				if ( resultRefBase.IsAnchored )
					resultRefBase = new RefUnAnchored( resultRefBase );

				// The parser that was passed in is kept as the relative path, so relative indices
				// can later be re-marked against another reference.
				resultRefBase.RelativeReference = parsedRef;
				
				// now we have the reference required, set the relative parser
				return resultRefBase;
			}
			catch( System.Exception e )
			{
				return new UltraCalcReferenceError( inReference, e.Message );
			}
		}

		/// <summary>
		/// Method returns a reference to the object model element based on the
		/// the strings fromReference and toReference.
		/// </summary>
		public virtual IUltraCalcReference CreateRange( string fromReference, string toReference )
		{
			try
			{
				// We need to create the from reference and then verify it is a RefBase
				// then assuming it is a RefBase we will have to build the to reference

				IUltraCalcReference baseFromRef = this.CreateReference( fromReference );

				// if we got back an error its easy we just return it as the range is no good
				if ( baseFromRef is UltraCalcReferenceError )
					return baseFromRef;

				// so far so good we have a valid reference so lets build the range reference
				if ( ! ( baseFromRef is RefBase ) )
					return baseFromRef.CreateRange( fromReference, toReference );
					
				// Okay we have a range object so far so good now build the range ref
				// to the right stuff, if we get an exception CreateReference will return
				// an error object which we will just return
				IUltraCalcReference baseToRef = this.CreateReference( toReference );
				
				// If the second create reference fails then return the error
				if ( baseToRef is UltraCalcReferenceError )
					return baseToRef;

				// A RefBase range can only be built from two RefBase ends; a mixed pair is
				// reported as an error.
				if ( ! ( baseToRef is RefBase ) )
					return new UltraCalcReferenceError( toReference, SR.GetString("Error_ExternalRange") );

				//Everything looks good so create the range reference and return it
				return new RefRange( (RefBase) baseFromRef, (RefBase) baseToRef );
			
			}
			catch( System.Exception e )
			{
				return new UltraCalcReferenceError( fromReference + ":" + toReference, e.Message );
			}
		}

		/// <summary>
		/// Resolve a reference in the context of the passed in element.
		/// </summary>
		/// <param name="inReference">Reference to resolve.</param>
		/// <param name="referenceType">Type of reference (see <see cref="ResolveReferenceType"/>).</param>
		/// <returns>The resolved reference.</returns>
		public virtual IUltraCalcReference ResolveReference( IUltraCalcReference inReference, ResolveReferenceType referenceType )
		{
			try
			{
				// References of other kinds are returned unchanged, as they are already resolved
				// by their own implementation.
				if ( ! ( inReference is RefBase ) ) // bad cast exception
					return inReference;

				// we are dealing with some known scenarios here. (1) there was a range reference
				// or (2) there was a relative reference or an abs. reference in which case
				// the reference could be resolved by appending the reference to this element.
				if ( ((RefBase) inReference).IsRange )
				{
					if ( inReference is RefRange )
					{
						// it is a range reference of some kind
						IUltraCalcReference fromRef = this.ResolveReference( ((RefRange) inReference).FromRef, referenceType );
						IUltraCalcReference toRef = this.ResolveReference( ((RefRange) inReference).ToRef, referenceType );
						
						if ( ! ( fromRef is RefBase ) )
							return new UltraCalcReferenceError( inReference.ToString(), SR.GetString("Error_RangeFromRefBase", fromRef.ToString() ) );
						if ( ! ( toRef is RefBase ) )
							return new UltraCalcReferenceError( inReference.ToString(), SR.GetString("Error_RangeFromRefBase", toRef.ToString() ) );

						return new RefRange( (RefBase) fromRef, (RefBase) toRef );
					}

					// we found a new range object, return a message object
					return new UltraCalcReferenceError( inReference.ToString(), SR.GetString("Error_UnknownRange") );
				}
				
				RefParser resolveRP = new RefParser();
				// we need to append the rp's that were passed in to this rp that we have.
				resolveRP.Merge( this.ParsedReference, ( (RefBase) inReference ).ParsedReference, true );

				// A data element that resolves a summary-scoped path is forced back down to data
				// items during the build.
				bool forceDataRef = ( this.IsDataReference && resolveRP.HasSummaryScope );
				
				IUltraCalcReference newRef = null;

				// if the scope is fully qualified or has an explict root then we will
				// get the new ref relative to the root
				if ( resolveRP.IsFullyQualified || resolveRP.IsRoot )
					newRef = this.FindRoot().BuildReference( resolveRP, forceDataRef );
				else
					newRef = this.BuildReference( resolveRP, forceDataRef );

				if ( newRef is UltraCalcReferenceError )
					return new UltraCalcReferenceError( inReference.ToString(), ((UltraCalcReferenceError) newRef).Message );

				if ( newRef == null )
					return new UltraCalcReferenceError( inReference.ToString() );

				// build reference may return a IUltraCalcReference that isn't necessarily a
				// RefBase
				RefBase resultRefBase = newRef as RefBase;

				//If this is an anchored reference then wrap it
				if ( resultRefBase.IsAnchored )
					resultRefBase = new RefUnAnchored( resultRefBase );

				resultRefBase.RelativeReference = resolveRP;

				return resultRefBase;
			}
			catch(System.Exception e)
			{
				return new UltraCalcReferenceError( inReference.ToString(), e.Message );
			}
		}
		
		/// <summary>
		/// Gets a reference object as an enumerable collection of references. This property
		/// is used to get a collection representation of a range.
		/// </summary>
		public virtual IUltraCalcReferenceCollection References { get { return null; } }
		
		/// <summary>
		/// Method returns true if the reference object passed to this method contains
		/// the passed in reference.  This method will return true if and only if the
		/// passed in inReference is a subset of this reference.
		/// </summary>
		public virtual bool ContainsReference( IUltraCalcReference inReference )	// for a range
		{
			// first verify the type of object that is being passed in
			if ( ! ( inReference is RefBase ) && ! ( inReference is UCReference ) )
				return false;	// not similar objects thus return false
			
			// get a parsed representation of the reference being passed in
			RefParser parsedRP = null;
			
			if ( inReference is UCReference )
			{
				// verify this ref is being compared to is of the same workbook/root
				if ( RefParser.AreStringsEqual( this.FindRoot().ElementName, ((UCReference)inReference).RootName, true ) )
				{
					
					IUltraCalcReference baseRef = ((UCReference)inReference).Reference;

					if ( baseRef is RefBase )
						parsedRP = ((RefBase)baseRef).ParsedReference;
					else if ( baseRef is UCReference )
						parsedRP = new RefParser( baseRef.AbsoluteName );

				}
			}
			else
				parsedRP = ((RefBase)inReference).ParsedReference;
			
			if ( parsedRP != null )
			{
				RefParser thisRP = this.ParsedReference;

				// RefParser.Contains decides it. IsSubsetReference differs only in calling
				// IsSubset, which also accepts an equal reference.
				return thisRP.Contains( parsedRP );
			}
			
			
			return false;
		}

		/// <summary>
		/// Method returns true if the passed in reference is a subset of this reference.  It is
		/// similar to ContainsReference but will return true if the passed in reference is the same
		/// as this reference.
		/// </summary>
		public virtual bool IsSubsetReference( IUltraCalcReference inReference )
		{
			// first verify the type of object that is being passed in
			if ( ! ( inReference is RefBase ) && ! ( inReference is UCReference ) )
				return false;	// not similar objects thus return false
			
			// get a parsed representation of the reference being passed in
			RefParser parsedRP = null;
			
			if ( inReference is UCReference )
			{
				// verify this ref is being compared to is of the same workbook/root
				if ( RefParser.AreStringsEqual( this.FindRoot().ElementName, ((UCReference)inReference).RootName, true ) )
				{
					
					IUltraCalcReference baseRef = ((UCReference)inReference).Reference;

					if ( baseRef is RefBase )
						parsedRP = ((RefBase)baseRef).ParsedReference;
					else if ( baseRef is UCReference )
						parsedRP = new RefParser( baseRef.AbsoluteName );

				}
			}
			else
				parsedRP = ((RefBase)inReference).ParsedReference;
			
			if ( parsedRP != null )
			{
				RefParser thisRP = this.ParsedReference;

				return thisRP.IsSubset( parsedRP );
			}
			
			
			return false;
		}

		#region Misc

		/// <summary>
		/// Gets flag indicating whether an enumerable collection of references can
		/// be returned from this reference based on <see cref="ScopedReferences"/>.
		/// </summary>
		public virtual bool IsEnumerable { get { return false; } }

		/// <summary>
		/// Gets the parent collection of the reference based on the current definition
		/// of the reference's path.
		/// </summary>
		public virtual IUltraCalcReference Parent { get { return this.BaseParent; } }

		/// <summary>
		/// Gets flag indicating whether the reference represents data.
		/// </summary>
		public virtual bool IsDataReference { get { return false; } }

		/// <summary>
		/// Gets flag indicating whether this object and another object
		/// share the same parent element.
		/// </summary>
		public virtual bool IsSiblingReference( IUltraCalcReference reference )
		{
			return false;
		}
		
		/// <summary>
		/// Gets flag indicating whether the object that this calculation engine
		/// reference represents has been destroyed.
		/// </summary>
		virtual public bool IsDisposedReference { get { return false; } }
		#endregion //Misc
	
		/// <summary>
		/// The ToString method is used to provide debug information regarding
		/// the reference object - it shouldn't be called into question.
		/// </summary>
		/// <returns>Returns the type name followed by the absolute name of the reference.</returns>
		public override string ToString()
		{
			return GetType().ToString() + "-" + this.AbsoluteName;
		}

		/// <summary>
		/// Method returns the immediate children, the next level of objects (if available) from the
		/// element represented by the current reference.  The base implementation returns null.
		/// </summary>
		/// <param name="referenceType">
		/// Reference that defines the types of children to return.
		/// </param>
		virtual public IUltraCalcReference[] GetChildReferences( ChildReferenceType referenceType )
		{
			return null;
		}
	
		/// <summary>
		/// Virtual method used to create the reference parser.
		/// </summary>
		protected virtual RefParser CreateParsedReference() 
		{ 
			return new RefParser( this.AbsoluteName ); 
		}

		/// <summary>
		/// Required when overriding Equals.
		/// </summary>
		/// <returns>Returns the hashcode for the normalized absolute name of the reference</returns>
		public override int GetHashCode() 
		{
			// The hash uses the normalized absolute name, matching Equals, so equal references
			// land in the same hash bucket.
			return this.NormalizedAbsoluteName.GetHashCode();
		}

		/// <summary>
		/// Comparison implemented by testing if the name of the reference is equal.
		/// </summary>
		/// <param name="obj">Object to compare against.</param>
		/// <returns>True if the name of the reference is identical; false otherwise.</returns>
		public override bool Equals(object obj) 
		{
			IUltraCalcReference compareTo = obj as IUltraCalcReference;
			// Any IUltraCalcReference with the same normalized name is equal, not only a RefBase.
			return compareTo != null && compareTo.NormalizedAbsoluteName.Equals( this.NormalizedAbsoluteName ) ;
		}

		#region Abstract and Protected members

		/// <summary>
		/// Gets a reference to the parent of current element.
		/// </summary>
		abstract public RefBase BaseParent { get; }

		/// <summary>
		/// Gets a specific item from the current reference object.  Used typically
		/// in situations where a scope is an identifier when navigating the object
		/// model.
		/// </summary>
		abstract public IUltraCalcReference FindItem( string name );

		/// <summary>
		/// Gets the entire collection of specific data items from the current reference
		/// object.
		/// </summary>
		abstract public IUltraCalcReference FindAll( string name );

		/// <summary>
		/// Gets a summary item from the current reference object.
		/// </summary>
		abstract public IUltraCalcReference FindSummaryItem( string name );

		/// <summary>
		/// Gets a specific item defined by an identifier scope in the current reference.
		/// </summary>
		abstract public IUltraCalcReference FindItem( string name, string index );

		/// <summary>
		/// Gets a specific item defined by an index into the current reference.  Relative
		/// index means that the item is at the index of the item defined by the left or
		/// right side operand.
		/// </summary>
		abstract public IUltraCalcReference FindItem( string name, int index, bool isRelative );
		

		/// <summary>
		/// Gets the name of the element that the reference represents.
		/// </summary>
		abstract public string ElementName { get; }
		
		#endregion Abstract and Protected members

		#region private variables

		private UltraCalcFormulaStates formulaStates = new UltraCalcFormulaStates();
		private RefParser rp;

		#endregion private variables
	}



	#region RefRange
	/// <summary>
	/// A class that represents a range of references.
	/// </summary>
	public class RefRange : RefBase, IUltraCalcReferenceCollection, System.Collections.IEnumerable
	{
		#region private members
		/// <summary>
		/// The initial reference in the range.
		/// </summary>
		protected RefBase from;
		/// <summary>
		/// The final reference in the range.
		/// </summary>
		protected RefBase to;
		/// <summary>
		/// The from reference normalized in ascending order.
		/// </summary>
		protected RefBase normalizedFrom;
		/// <summary>
		/// The to reference normalized in descending order.
		/// </summary>
		protected RefBase normalizedTo;
		private bool isNormalized = false;
		/// <summary>
		/// The enumerator for a range.
		/// </summary>
		protected class RefRangeEnumerator : System.Collections.IEnumerator
		{
			private RefBase current;
			private RefRange range;

			/// <summary>
			/// Passes a range object to the current method.
			/// </summary>
			public RefRangeEnumerator( RefRange range ) { this.range = range; }

			/// <summary>
			/// Get the current object.
			/// </summary>
			public object Current 
			{
				get
				{ 
					if ( this.current == null )
						throw new UltraCalcException( SR.GetString("Error_NoCurrentRangeElement") );
					return this.current; 
				}
			}

			/// <summary>
			/// Move to the next object.
			/// </summary>
			public bool MoveNext() 
			{
				// A null current means the walk has not started or has already ended. That is why
				// Current throws until the first successful MoveNext, and throws again after the
				// walk ends.
				if ( this.current == null )	// first time around
				{
					// NormalizedFromBase normalizes lazily. If normalization failed it is null,
					// and the range then enumerates as empty instead of throwing.
					this.current = this.range.NormalizedFromBase; // this will either be null or a first from object that needs to be enumerated
					return this.current != null;	// return true if there is a current object
				}
				// otherwise we have to check if there is a next item

				// increment the last element in this current item
				RefParser normalizedRP = new RefParser( this.current.ParsedReference );
				// The walk advances the last tuple only when it carries a relative index;
				// otherwise it advances the one before it, because Normalize_One moves an Index
				// scope from the last tuple onto the previous one. A single-tuple path always
				// advances tuple zero.
				int tupleIndex = normalizedRP.TupleCount - 1;
				if ( normalizedRP.LastTuple.Scope != RefTuple.RefScope.RelativeIndex && tupleIndex > 0 )
					tupleIndex--;

				// IncrementScope returning false ends the walk. A successor outside the range, or
				// one that cannot be built into a RefBase, also ends it, and current is reset to
				// null so a further MoveNext starts over from the normalized from end.
				if ( normalizedRP[ tupleIndex ].IncrementScope() )
				{
					// if it doesn't increment then we are done, otherwise we have to contain the reference
					if ( this.range.Contains( normalizedRP ) )
					{
						// the reference contains the newly created from object
						// we need to build up the new upper level reference into the iterator
						IUltraCalcReference newRef = this.current.CreateReference( normalizedRP.ToString() );
						// need to ensure the reference is not a ref error
						if ( newRef is RefBase )
						{
							this.current = (RefBase)newRef;
							return true;
						}
					}
				}
				// no more elements found
				this.current = null;
				return false;
					

			}

			/// <summary>
			/// Set current object to null.
			/// </summary>
			public void Reset() { this.current = null; }
		}
		#endregion //private members

		#region RefRange

		/// <summary>
		/// Constructor for the RefRange class.
		/// <param name="from">The initial reference in the range.</param>
		/// <param name="to">The final reference in the range.</param>
		/// </summary>
		public RefRange( RefBase from, RefBase to)
		{

			// Both ends are required. Validate throws on a mismatch, so a RefRange never exists
			// with incompatible ends.
			if ( from == null )
				throw new UltraCalcException( SR.GetString("Error_RangeFromNull") );
			if ( to == null )
				throw new UltraCalcException( SR.GetString("Error_RangeToNull") );

			this.from = from;
			this.to = to;
			this.Validate();
		}

        /// <summary>
        /// Verify that the range has been normalized.
        /// </summary>
		private void VerifyNormalized()
		{
      // Normalization runs once, on first use, and not in the constructor. Any exception is
      // swallowed and isNormalized stays false, so every later call tries again, and Contains
      // reports false while it keeps failing.
      if (this.isNormalized)
        return;

      RefParser fromRP = this.from.ParsedReference;
      RefParser toRP = this.to.ParsedReference;

      try {
        this.Normalize(fromRP, toRP);
      }
      catch { }
}

		#endregion //RefRange
		
		#region Misc Properties

		/// <summary>
		/// Gets the FromBase reference of the parser object as it was passed into the constructor.
		/// </summary>
		public RefBase FromBase { get { return this.from; } }
		
		/// <summary>
		/// Gets the from reference of the parser object normalized in ascending order.
		/// </summary>
		public RefBase NormalizedFromBase 
		{ 
			get 
			{
				this.VerifyNormalized();
				return this.normalizedFrom; 
			} 
		}
		
		/// <summary>
		/// Gets the FromRef reference of the parser object as it was passed into the constructor.
		/// </summary>
		public IUltraCalcReference FromRef { get { return this.from; } }
		
		/// <summary>
		/// Gets the from reference of the parser object normalized in ascending order.
		/// </summary>
		public IUltraCalcReference NormalizedFromRef { get { this.VerifyNormalized(); return this.normalizedFrom; } }
		
		/// <summary>
		/// Gets the ToBase reference of the parser object as it was passed into the constructor.
		/// </summary>
		public RefBase ToBase { get { return this.to; } }
		
		/// <summary>
		/// Gets the to reference of the parser object normalized in descending order.
		/// </summary>
		public RefBase NormalizedToBase { get { this.VerifyNormalized(); return this.normalizedTo; } }
		
		/// <summary>
		/// Gets the ToREf reference of the parser object as it was passed into the constructor.
		/// </summary>
		public IUltraCalcReference ToRef { get { return this.to; } }
		
		/// <summary>
		/// Gets the to reference of the parser object normalized in descending order.
		/// </summary>
		public IUltraCalcReference NormalizedToRef { get { this.VerifyNormalized(); return this.normalizedTo; } }

		#endregion //Misc Properties		
		
		/// <summary>
		/// Validate method.  Validates that a range reference path specifies two references that
		/// are in the same collection and are comparable.
		/// </summary>
		protected virtual void Validate()
		{
			// This will be checked by comparing the scopes of both sides to the relative
			// to index of the other side.
			RefParser fromRP = from.ParsedReference;
			RefParser toRP = to.ParsedReference;

			// A scope-all on either side relaxes every tuple check below to an identifier-only
			// match.
			bool hasScopeAll = fromRP.HasScopeAll | toRP.HasScopeAll;

			// they both have to have the same amount for an essential scope test.
			if ( fromRP.TupleCount != toRP.TupleCount )
				throw new UltraCalcException( SR.GetString("Error_RangeValidateCount", fromRP.TupleCount, toRP.TupleCount ) );

			//Loop thru the scopes in the Parser and check that they match.
			int lastCount = 0; //Convenience variable for compare loop
			foreach ( RefTuple fromTuple in fromRP )
			{
				RefTuple toTuple = toRP[lastCount];

				// The last scope doesn't need to match
				if ( fromTuple.Last == true )
				{
					if ( ! fromTuple.IsSameIdentifier( toTuple ) )
						throw new UltraCalcException( SR.GetString("Error_RangeLast", fromTuple.ToString(), toTuple.ToString() ) );					
					break; //break out of loop we are done
				}
				// Check that the next element of the toRP is actually the last element
				// or if the scope is all - just compare the identifiers.
				else if ( toRP[lastCount + 1].Last || hasScopeAll )
				{
					if ( ! fromTuple.IsSameIdentifier( toTuple ) )
						throw new UltraCalcException( SR.GetString("Error_RangeTuple", fromTuple.ToString(), toTuple.ToString() ) );					
				}
				// Else calls check for the entire tuple
				else if ( ! fromTuple.IsSameTuple( toTuple ) )
					throw new UltraCalcException( SR.GetString("Error_RangeTuple", fromTuple.ToString(), toTuple.ToString() ) );
				lastCount++;
			}
		}
		
		/// <summary>
		/// Normalize method.  Normalizes the from and to references to ensure that the references
		/// are in ascending order.
		/// </summary>
		private void Normalize( RefParser fromRP, RefParser toRP )
		{
			RefParser normalizedFromRP = null;

			// first normalize the from reference so that it can be used going forward
			Normalize_One( fromRP, out normalizedFromRP );
			
			RefParser normalizedToRP = null;

			// normalize the to reference so that it can be used going forward
			Normalize_One( toRP, out normalizedToRP );
			
			// create the normalized references - and set the normalized from and
			// to references accordingly.
			IUltraCalcReference localRefFrom;
			IUltraCalcReference localRefTo;
			
			// The normalized ends are rebuilt through this range's CreateReference. That resolves
			// them through the from reference's root, because BaseParent is from.
			localRefFrom = this.CreateReference( normalizedFromRP.ToString() );
			
			if ( !( localRefFrom is RefBase ) )
				throw new UltraCalcException( SR.GetString("Error_RangeFromRefBase", localRefFrom.ToString() ) );
			
			localRefTo = this.CreateReference( normalizedToRP.ToString() );
			
			if ( !( localRefTo is RefBase ) )
				throw new UltraCalcException( SR.GetString("Error_RangeFromRefBase", localRefTo.ToString() ) );
			
			// When either end has a scope-all, order is decided by which side holds it and not by
			// index. The side with the scope-all ends up as normalizedTo, the open upper end that
			// Contains does not bound.
			if ( fromRP.HasScopeAll || toRP.HasScopeAll )
			{
				// we don't check the tuple count as we know they are already
				// validated.
				if ( ( fromRP.HasScopeAll && toRP.HasScopeAll ) || toRP.HasScopeAll )
				{
					this.normalizedFrom = (RefBase)localRefFrom;
					this.normalizedTo = (RefBase)localRefTo;
				}
				else
				{
					this.normalizedFrom = (RefBase)localRefTo;
					this.normalizedTo = (RefBase)localRefFrom;
				}
			}
			else if ( fromRP.TupleCount <= 1 )
			{
				this.normalizedFrom = (RefBase)localRefFrom;
				this.normalizedTo = (RefBase)localRefTo;
			}
			else
			{
				// so now we have to check the last scope
				int relativePos = fromRP.TupleCount - 1;
				// This picks the same position as Contains and the enumerator. It is read from the
				// normalized parser because Normalize_One may have moved the index off the last
				// tuple.
				if ( normalizedFromRP.LastTuple.Scope != RefTuple.RefScope.RelativeIndex )
					relativePos--;
				// The ends are swapped when from's index is greater than to's, so normalizedFrom
				// always holds the lower index. For example, rows 5 and 2 become 2 then 5.
				if ( normalizedFromRP[relativePos].IsNumericScopeLTE( normalizedToRP[relativePos] ) )
				{
					this.normalizedFrom = (RefBase)localRefFrom;
					this.normalizedTo = (RefBase)localRefTo;
				}
				else
				{
					this.normalizedFrom = (RefBase)localRefTo;
					this.normalizedTo = (RefBase)localRefFrom;
				}
			}

			this.isNormalized = true;
		}
		/// <summary>
		/// Normalize One method.  Performs the normalization of one of the parser objects.
		/// </summary>
		private static void Normalize_One( RefParser inRP, out RefParser outRP ) 
		{
			// first make a clone
			RefParser result = new RefParser( inRP );
			// if it only contains one element then just return
			if ( inRP.TupleCount <= 1 || result.HasScopeAll )
			{
				outRP = result;
				return;
			}
			
			// it doesn't contain 1 and it doesn't contain scope all, so we have to adjust the reference
			// we only check the last two arguments to see if the last argument is index.
			RefTuple prevElement = result[result.TupleCount - 2];
            RefTuple lastElement = result.LastTuple;

			switch( prevElement.Scope )
			{
                case RefTuple.RefScope.Any:
                    switch( lastElement.Scope )
                    {
                        case RefTuple.RefScope.Index:
                            //Set the current element to the last element - then set the last element to Any
                            prevElement.Scope = RefTuple.RefScope.Index;
                            prevElement.ScopeIndex = result.LastTuple.ScopeIndex;
                            lastElement.Scope = RefTuple.RefScope.Any;
                            break;
                    }
                    break;
				case RefTuple.RefScope.Index:
					if ( result.LastTuple.Scope == RefTuple.RefScope.Index )
					{
						// set the current element to the last element
						prevElement.ScopeIndex = result.LastTuple.ScopeIndex;
						// set the last element to any
						result.LastTuple.Scope = RefTuple.RefScope.Any;
					}
					break;
				// Any other scope on the second-to-last tuple makes normalization throw.
				// VerifyNormalized swallows that, and the range is left unnormalized.
				default:
					throw new UltraCalcException( SR.GetString("Error_RangeNormalizeScope", prevElement.ToString(), result.LastTuple.ToString() ) );
			}
			// return the out object
			outRP = result;
		}
		
		/// <summary>
		/// Method that returns true if the normalized range contains the
		/// passed in RefParser object.
		/// </summary>
		public bool Contains( RefParser targetRP )
		{
			// VerifyNormalized never throws, so this check is what turns a range that cannot be
			// normalized into "contains nothing".
			this.VerifyNormalized();
			if ( !this.isNormalized )
				return false;

			//create a couple of convenience parsers to use - that will not raise exceptions while processing
			RefParser fromRP = this.normalizedFrom.ParsedReference;
			RefParser toRP = this.normalizedTo.ParsedReference;
			
			// A path of a different depth can never fall inside the range. The tuple counts of the
			// two ends were already made equal by Validate.
			if ( fromRP.TupleCount != targetRP.TupleCount )
				return false; //cant be in the range if we don't have the same amount of scoping.
			
			// we just compare until we get to the relative indices
			int tupleCount = 0;
			// The compared tuple follows the same rule as the enumerator: the last tuple when it
			// is a relative index, otherwise the one before it. It stays at zero for a single
			// tuple, so the loop always reaches it and the throw after the loop is not reached for
			// a non-empty path.
			int relativeTuple = fromRP.TupleCount - 1;
			if ( (fromRP.LastTuple.Scope != RefTuple.RefScope.RelativeIndex )
				 && ( relativeTuple > 0 ) )
				relativeTuple--;

			foreach ( RefTuple baseTuple in fromRP )
			{
				RefTuple targetTuple = targetRP[tupleCount];
				// first compare the identifier - fromBase will be the name
				// target will be sibling since it under the same parent.
				if ( ! baseTuple.IsSameIdentifier( targetTuple ) )
					return false;

				// if this is the tuple with the relative index we have
				// to compare it differently
				if ( tupleCount == relativeTuple )
				{
					//this just ensures there are no other scoping calls that can effect the processing
					if ( ! targetTuple.Last && ! fromRP.LastTuple.IsSameIdentifier( targetRP.LastTuple ) )
						return false;
					// The check is inclusive at both ends, from <= target <= to. When the to end
					// has a scope-all, the upper bound is dropped.
					return( targetTuple.IsNumericScopeGTE( baseTuple ) && ( toRP.HasScopeAll || targetTuple.IsNumericScopeLTE( toRP[tupleCount] ) ) );
				}
				tupleCount++;
			}

			throw new UltraCalcException( SR.GetString("Error_RangeFromLast") );
		}
			
		#region Overriding Methods and Properties

		/// <summary>
		/// Returns true - this object represents a range.
		/// </summary>
		public override bool IsRange { get { return true; } }
		
		/// <summary>
		/// Gets the name of the reference represented by a range.
		/// </summary>
		public override string ElementName 
		{
			get
			{ 
				// The placeholder keeps ElementName usable in error messages even if an end is
				// missing.
				string fromName = this.from != null ? this.from.ElementName : "???";
				string toName = this.to != null ? this.to.ElementName : "???";

				return fromName + " : " + toName;
			} 
		}

		/// <summary>
		/// Gets the base parent of the reference, which is the from reference.
		/// </summary>
		public override RefBase BaseParent { get { return this.from; } }

		/// <summary>
		/// Gets flag indicating whether the range contains data references - it always does.
		/// </summary>
		public override bool IsDataReference { get { return true; } }

		/// <summary>
		/// Overrides the CreateParsedReference method - returns the parser of the from reference.
		/// </summary>
		protected override RefParser CreateParsedReference() { return this.from.ParsedReference; }

		/// <summary>
		/// Overrides FindItem - not supported on a range reference.
		/// </summary>
		public override IUltraCalcReference FindItem( string name ) { return new UltraCalcReferenceError( null, SR.GetString("Error_MethodNotSupported", GetType().ToString(), "FindItem( " + name + " )" ) ); }
		
		/// <summary>
		/// Overrides FindAll - not supported on a range reference.
		/// </summary>
		public override IUltraCalcReference FindAll( string name ) { return new UltraCalcReferenceError( null, SR.GetString("Error_MethodNotSupported", GetType().ToString(), "FindAll( " + name + " )") ); }

		/// <summary>
		/// Overrides FindSummaryItem - not supported on a range reference.
		/// </summary>
		public override IUltraCalcReference FindSummaryItem( string name ) { return new UltraCalcReferenceError( null, SR.GetString("Error_MethodNotSupported", GetType().ToString(), "FindSummaryItem( " + name + " )") ); }

		/// <summary>
		/// Overrides FindItem - not supported on a range reference.
		/// </summary>
		public override IUltraCalcReference FindItem( string name, string index ) { return new UltraCalcReferenceError( null, SR.GetString("Error_MethodNotSupported", GetType().ToString(), "FindItem( " + name + "," + index + " )") ); }

		/// <summary>
		/// Overrides FindItem - not supported on a range reference.
		/// </summary>
		public override IUltraCalcReference FindItem( string name, int index, bool isRelative ) 
		{ 
			string relativeIndex = "";
			
			if ( isRelative )
			{
				// Relative indices get an explicit sign in the message, for example "+3" or "-2".
				if ( index < 0 )
					relativeIndex = "-";
				else
					relativeIndex = "+";
			}

			return new UltraCalcReferenceError( null, SR.GetString("Error_MethodNotSupported", GetType().ToString(), "FindItem( " + name + "," + relativeIndex + index + " )") ); 
		}

		/// <summary>
		/// Overrides ScopedReferences to return a collection of references - the collection
		/// returned is the range itself.
		/// </summary>
		public override IUltraCalcReferenceCollection ScopedReferences( RefParser scopeRP ) { return this; }

		/// <summary>
		/// Gets a string representation for a reference as a fully specified path.
		/// </summary>
		public override string AbsoluteName
		{
			get { return this.from.AbsoluteName + " : " + this.to.AbsoluteName; }
		}
		/// <summary>
		/// Gets a string representation for a reference as a normalized fully-specified path.
		/// </summary>
		public override string NormalizedAbsoluteName
		{
			// The name uses the ends as given, not the normalized ones. Two ranges with swapped
			// ends therefore compare as unequal.
			get { return this.from.NormalizedAbsoluteName + " : " + this.to.NormalizedAbsoluteName; }
		}

		/// <summary>
		/// Gets flag indicating whether reference has a relative index - always true.
		/// </summary>
		public override bool HasRelativeIndex { get { return true; } }

		/// <summary>
		/// Overrides method to mark relative indices.  Replaces the relative index of this RefParser
		/// with an index determined by the relationship between the reference passed in and the
		/// range reference.
		/// </summary>
		/// <param name="inReference">Reference that the current reference uses as an anchor</param>
		public override void MarkRelativeIndices( IUltraCalcReference inReference ) 
		{
			if ( ! ( inReference is RefBase ) )
				return;

			// true here, unlike the base call, tells the parser to mark the indices for a range.
			this.ParsedReference.MarkRelativeIndices( ((RefBase) inReference).ParsedReference, true );
		}

		/// <summary>
		/// Creates a valid resolution of the passed in reference against this range.
		/// </summary>
		public override IUltraCalcReference ResolveReference( IUltraCalcReference inReference, ResolveReferenceType referenceType )
		{
			// Resolution happens in the context of the from end.
			return this.from.ResolveReference( inReference, referenceType );
		}
		/// <summary>
		/// Returns a IUltraCalcReferenceCollection object that represents all of the references
		/// inside the range reference.
		/// </summary>
		public override IUltraCalcReferenceCollection References { get { return this; } }
		
		/// <summary>
		/// Returns true if the passed in reference is contained in this range.
		/// </summary>
		/// <param name="inReference">Reference to check.</param>
		/// <returns>True if the range contains the reference; false otherwise.</returns>
		public override bool ContainsReference( IUltraCalcReference inReference )	// for a range
		{
			// first verify the type of object that is being passed in
			if ( ! ( inReference is RefBase ) && ! ( inReference is UCReference ) )
				return false;	// not similar objects thus return false
			
			// get a parsed representation of the reference being passed in
			RefBase baseRef = null;
			
			if ( inReference is UCReference )
			{
				// verify this ref is being compared to is of the same workbook/root
				if ( RefParser.AreStringsEqual( this.FindRoot().ElementName, ((UCReference)inReference).RootName, true ) )
				{
					// Only RefBase targets can be tested, because the check compares parsed tuples
					// against the normalized ends.
					if ( ((UCReference)inReference).Reference is RefBase )
						baseRef = (RefBase) ((UCReference)inReference).Reference;
				}
			}
			else
				baseRef = (RefBase)inReference;
			
			if ( baseRef != null )
				return this.Contains( baseRef.ParsedReference );
			
			
			return false;
		}
		/// <summary>
		/// Returns true - a range is enumerable.
		/// </summary>
		public override bool IsEnumerable { get { return true; } }
		/// <summary>
		/// Provides a string representation for debugging purposes.
		/// </summary>
		public override string ToString() { return string.Format("{0}-\n  from = {1}\n  to ={2}", this.GetType(), this.from, this.to ); }
		
		#endregion Overriding Methods and Properties

		#region Interface Implimentations

		/// <summary>
		/// Gets the enumerator for a range object.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator() { return new RefRangeEnumerator( this ); }
		
		#endregion

	}
	#endregion
}
