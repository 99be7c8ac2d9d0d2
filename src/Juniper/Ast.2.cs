/*
 * Represents the target on the left of an assignment as four cases: a plain variable, a
 * module-qualified name, an array element and a record field. Each case is a nested subclass
 * holding one readonly payload, and the payloads carry source spans as Position pairs. The base
 * class stores an integer tag from 0 to 3, and equality, hashing, comparison and the Is checks all
 * read that tag instead of testing the runtime type. ModQualifierRec and RecordMutationRec are
 * immutable payload records for two of the cases. RecordMutationRec nests another LeftAssign, so a
 * field target sits on top of any other target, and equality, hashing and ordering recurse through
 * that chain.
 */
using System;
using FParsec;
using Microsoft.FSharp.Core;
using static Microsoft.FSharp.Core.LanguagePrimitives.HashCompare;

    public static partial class Ast
    {
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(SourceConstructFlags.SumType)]
        public abstract partial class LeftAssign : global::System.IEquatable<LeftAssign>, global::System.Collections.IStructuralEquatable, global::System.IComparable<LeftAssign>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Case discriminator: 0 VarMutation, 1 ModQualifierMutation, 2 ArrayMutation, 3
            /// RecordMutation, matching the index on each factory's CompilationMapping attribute.
            /// It is set once by the case constructor and hidden from the debugger.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly int _tag;

            /// <summary>
            /// Each case constructor passes its own fixed tag here. ItemOf and Equals cast to a
            /// case class by tag alone, so a tag that does not match the subclass would make those
            /// casts throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal LeftAssign(int _tag)
            {
                this._tag = _tag;
            }

            /// <summary>
            /// Factory for case 0: a (start, end) span paired with the variable name, stored as
            /// given. The case constructors are internal, so code outside the assembly builds cases
            /// through these factories.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static LeftAssign NewVarMutation(Tuple<Tuple<Position, Position>, string> item)
            {
                return new VarMutation(item);
            }

            /// <summary>
            /// These checks compare the tag rather than the type. Callers pick a case with them, or
            /// with Tag, before casting to the matching subclass to read Item.
            /// </summary>
            public bool IsVarMutation
            {
                get { return _tag == 0; }
            }

            /// <summary>
            /// Factory for case 1: a span paired with a ModQualifierRec, whose module and name
            /// parts carry their own spans.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static LeftAssign NewModQualifierMutation(Tuple<Tuple<Position, Position>, ModQualifierRec> item)
            {
                return new ModQualifierMutation(item);
            }

            public bool IsModQualifierMutation
            {
                get { return _tag == 1; }
            }

            /// <summary>
            /// Factory for case 2. The payload is a bare ArrayMutationRec rather than a span tuple,
            /// and that record's own Equals decides equality for this case.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            public static LeftAssign NewArrayMutation(ArrayMutationRec item)
            {
                return new ArrayMutation(item);
            }

            public bool IsArrayMutation
            {
                get { return _tag == 2; }
            }

            /// <summary>
            /// Factory for case 3. The RecordMutationRec payload nests another LeftAssign as the
            /// target being written into.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            public static LeftAssign NewRecordMutation(RecordMutationRec item)
            {
                return new RecordMutation(item);
            }

            public bool IsRecordMutation
            {
                get { return _tag == 3; }
            }

            /// <summary>
            /// Exposes the raw discriminator. CompareTo subtracts these values, so changing the tag
            /// numbering would change the sort order between cases.
            /// </summary>
            public int Tag
            {
                get { return _tag; }
            }

            /// <summary>
            /// Formats through F# structured printing with %+A, so the text shows the case name and
            /// the whole nested payload, spans included.
            /// </summary>
            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<LeftAssign, string>, Unit, string, string, LeftAssign>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Shown by the DebuggerDisplay attribute on each case class.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                // Returns object rather than string; the ,nq specifier on each case's
                // DebuggerDisplay shows the result without quotes.
                return ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<LeftAssign, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
            }

            /// <summary>
            /// Returns the payload boxed as object so the comparer-based members can treat every
            /// case alike. Tag 0 takes the default branch, so a tag outside 1 to 3 would also be
            /// cast to VarMutation; the four case constructors pass only 0 to 3.
            /// </summary>
            private static object ItemOf(LeftAssign target)
            {
                switch (target.Tag)
                {
                    case 1: return ((ModQualifierMutation)target).item;
                    case 2: return ((ArrayMutation)target).item;
                    case 3: return ((RecordMutation)target).item;
                    default: return ((VarMutation)target).item;
                }
            }

            /// <summary>
            /// Uses F#'s generic comparer, so payload tuples and records are ordered structurally
            /// rather than by reference.
            /// </summary>
            public int CompareTo(LeftAssign obj)
            {
                return CompareTo(obj, LanguagePrimitives.GenericComparer);
            }

            /// <summary>
            /// A null obj casts to null and ends in the null branch below, returning 1. An object
            /// of another type throws InvalidCastException at the cast.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((LeftAssign)obj);
            }

            /// <summary>
            /// Orders by case first, then by the payload: span start, span end, then the value.
            /// A null argument sorts below any instance.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                // This is a hard cast rather than as, so a non-LeftAssign argument throws here
                // instead of comparing as unequal.
                LeftAssign other = (LeftAssign)obj;
                if (other == null)
                {
                    return 1;
                }
                // Different cases order by tag difference, whatever their payloads. For example,
                // VarMutation (0) against RecordMutation (3) gives 0 - 3 = -3, so every
                // VarMutation sorts before every RecordMutation.
                if (_tag != other._tag)
                {
                    return _tag - other._tag;
                }
                // The tags match, so both payloads have the same type. For RecordMutation the
                // comparison descends into the nested target's own ordering before reaching the
                // field name.
                return GenericComparisonWithComparerIntrinsic<object>(comp, ItemOf(this), ItemOf(other));
            }

            /// <summary>
            /// Mixes the tag into the payload hash so that equal payloads in different cases
            /// usually hash apart. For tag 2, (2 &lt;&lt; 6) + (2 &gt;&gt; 2) = 128 + 0 = 128 is
            /// added to the payload hash and the fixed offset. Spans are part of the payload, so
            /// they affect the hash exactly as they affect equality.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                return -1640531527 + (GenericHashWithComparerIntrinsic<object>(comp, ItemOf(this)) + ((_tag << 6) + (_tag >> 2)));
            }

            /// <summary>
            /// The default hash uses F#'s generic equality comparer, pairing it with
            /// Equals(LeftAssign), which also compares payloads structurally.
            /// </summary>
            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// The tag is checked before the payloads, so payloads are compared only within one
            /// case. Unlike CompareTo, a null or foreign object returns false instead of throwing.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                LeftAssign other = obj as LeftAssign;
                return other != null && _tag == other._tag && GenericEqualityWithComparerIntrinsic<object>(comp, ItemOf(this), ItemOf(other));
            }

            /// <summary>
            /// Typed equality: different tags are never equal. Within a case, the tuple payloads
            /// use F# ER structural equality, while ArrayMutation and RecordMutation defer to their
            /// payload record's own Equals.
            /// </summary>
            public bool Equals(LeftAssign obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int num = this._tag;
                        int num2 = obj._tag;
                        if (num == num2)
                        {
                            // Tag equality was established just above, so casting obj to the same
                            // case class as this cannot fail.
                            switch (Tag)
                            {
                                case 1:
                                    {
                                        ModQualifierMutation modQualifierMutation = (ModQualifierMutation)(object)this;
                                        ModQualifierMutation modQualifierMutation2 = (ModQualifierMutation)(object)obj;
                                        return GenericEqualityERIntrinsic<Tuple<Tuple<Position, Position>, ModQualifierRec>>(modQualifierMutation.item, modQualifierMutation2.item);
                                    }
                                case 2:
                                    {
                                        ArrayMutation arrayMutation = (ArrayMutation)(object)this;
                                        ArrayMutation arrayMutation2 = (ArrayMutation)(object)obj;
                                        // Equality for this case is whatever
                                        // ArrayMutationRec.Equals defines.
                                        return arrayMutation.item.Equals(arrayMutation2.item);
                                    }
                                case 3:
                                    {
                                        RecordMutation recordMutation = (RecordMutation)(object)this;
                                        RecordMutation recordMutation2 = (RecordMutation)(object)obj;
                                        // RecordMutationRec.Equals compares the nested target
                                        // first, which re-enters LeftAssign equality on the inner
                                        // target, and then the field name.
                                        return recordMutation.item.Equals(recordMutation2.item);
                                    }
                                default:
                                    {
                                        VarMutation varMutation = (VarMutation)(object)this;
                                        VarMutation varMutation2 = (VarMutation)(object)obj;
                                        // Tag 0 ends here. Span and name must both match, so the
                                        // same variable written at two positions is not equal.
                                        return GenericEqualityERIntrinsic<Tuple<Tuple<Position, Position>, string>>(varMutation.item, varMutation2.item);
                                    }
                            }
                        }
                        return false;
                    }
                    return false;
                }
                return obj == null;
            }

            /// <summary>
            /// Sealed, so the case classes cannot override it. Null or any non-LeftAssign object
            /// returns false before the typed overload runs.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                LeftAssign leftAssign = obj as LeftAssign;
                if (leftAssign != null)
                {
                    return this.Equals(leftAssign);
                }
                return false;
            }

            /// <summary>
            /// Case 0. The debugger hides its raw field and shows it through
            /// VarMutationDebugTypeProxy, with __DebugDisplay supplying the summary line.
            /// </summary>
            [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
            [global::System.Diagnostics.DebuggerTypeProxy(typeof(VarMutationDebugTypeProxy))]
            [global::System.Serializable]
            [global::System.Runtime.CompilerServices.SpecialName]
            public class VarMutation : LeftAssign
            {
                /// <summary>
                /// Read directly by the base class's ItemOf and Equals; Item returns this same
                /// reference.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                internal readonly Tuple<Tuple<Position, Position>, string> item;

                /// <summary>
                /// Passes tag 0, the value ItemOf and Equals rely on to cast back to this class.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                internal VarMutation(Tuple<Tuple<Position, Position>, string> item) : base(0)
                {
                    this.item = item;
                }

                [global::Microsoft.FSharp.Core.CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                [global::System.Diagnostics.DebuggerNonUserCode]
                public Tuple<Tuple<Position, Position>, string> Item
                {
                    [global::System.Diagnostics.DebuggerNonUserCode]
                    get
                    {
                        return item;
                    }
                }
            }

            /// <summary>
            /// Case 1: an outer span alongside a ModQualifierRec whose module and name parts carry
            /// their own spans.
            /// </summary>
            [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
            [global::System.Diagnostics.DebuggerTypeProxy(typeof(ModQualifierMutationDebugTypeProxy))]
            [global::System.Serializable]
            [global::System.Runtime.CompilerServices.SpecialName]
            public class ModQualifierMutation : LeftAssign
            {
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                internal readonly Tuple<Tuple<Position, Position>, ModQualifierRec> item;

                /// <summary>
                /// Passes tag 1 to the base constructor; the casts keyed on tag 1 depend on it.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                internal ModQualifierMutation(Tuple<Tuple<Position, Position>, ModQualifierRec> item) : base(1)
                {
                    this.item = item;
                }

                [global::Microsoft.FSharp.Core.CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                [global::System.Diagnostics.DebuggerNonUserCode]
                public Tuple<Tuple<Position, Position>, ModQualifierRec> Item
                {
                    [global::System.Diagnostics.DebuggerNonUserCode]
                    get
                    {
                        return item;
                    }
                }
            }

            /// <summary>
            /// Case 2. Its payload is a bare ArrayMutationRec rather than a span tuple like cases 0
            /// and 1.
            /// </summary>
            [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
            [global::System.Diagnostics.DebuggerTypeProxy(typeof(ArrayMutationDebugTypeProxy))]
            [global::System.Serializable]
            [global::System.Runtime.CompilerServices.SpecialName]
            public class ArrayMutation : LeftAssign
            {
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                internal readonly ArrayMutationRec item;

                /// <summary>
                /// Passes tag 2 to the base constructor.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                internal ArrayMutation(ArrayMutationRec item) : base(2)
                {
                    this.item = item;
                }

                [global::Microsoft.FSharp.Core.CompilationMapping(SourceConstructFlags.Field, 2, 0)]
                [global::System.Diagnostics.DebuggerNonUserCode]
                public ArrayMutationRec Item
                {
                    [global::System.Diagnostics.DebuggerNonUserCode]
                    get
                    {
                        return item;
                    }
                }
            }

            /// <summary>
            /// Case 3, the recursive case: its RecordMutationRec holds another LeftAssign, which
            /// may itself be a RecordMutation.
            /// </summary>
            [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
            [global::System.Diagnostics.DebuggerTypeProxy(typeof(RecordMutationDebugTypeProxy))]
            [global::System.Serializable]
            [global::System.Runtime.CompilerServices.SpecialName]
            public class RecordMutation : LeftAssign
            {
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                internal readonly RecordMutationRec item;

                /// <summary>
                /// Passes tag 3. Comparing, hashing or testing equality on this case walks every
                /// nested target below it.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCode]
                internal RecordMutation(RecordMutationRec item) : base(3)
                {
                    this.item = item;
                }

                [global::Microsoft.FSharp.Core.CompilationMapping(SourceConstructFlags.Field, 3, 0)]
                [global::System.Diagnostics.DebuggerNonUserCode]
                public RecordMutationRec Item
                {
                    [global::System.Diagnostics.DebuggerNonUserCode]
                    get
                    {
                        return item;
                    }
                }
            }

            /// <summary>
            /// Debugger view for VarMutation, named by the DebuggerTypeProxy attribute on that
            /// class. The debugger constructs it with the instance being inspected and lists Item
            /// in place of the hidden field.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal class VarMutationDebugTypeProxy
            {
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                internal LeftAssign.VarMutation _obj;

                [global::System.Diagnostics.DebuggerNonUserCode]
                public VarMutationDebugTypeProxy(LeftAssign.VarMutation obj)
                {
                    this._obj = obj;
                }

                [global::Microsoft.FSharp.Core.CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                [global::System.Diagnostics.DebuggerNonUserCode]
                public Tuple<Tuple<Position, Position>, string> Item
                {
                    [global::System.Diagnostics.DebuggerNonUserCode]
                    get
                    {
                        return _obj.item;
                    }
                }
            }

            /// <summary>
            /// Same debugger role for ModQualifierMutation, exposing its span and qualifier tuple.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal class ModQualifierMutationDebugTypeProxy
            {
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                internal LeftAssign.ModQualifierMutation _obj;

                [global::System.Diagnostics.DebuggerNonUserCode]
                public ModQualifierMutationDebugTypeProxy(LeftAssign.ModQualifierMutation obj)
                {
                    this._obj = obj;
                }

                [global::Microsoft.FSharp.Core.CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                [global::System.Diagnostics.DebuggerNonUserCode]
                public Tuple<Tuple<Position, Position>, ModQualifierRec> Item
                {
                    [global::System.Diagnostics.DebuggerNonUserCode]
                    get
                    {
                        return _obj.item;
                    }
                }
            }

            /// <summary>
            /// Same debugger role for ArrayMutation, exposing its ArrayMutationRec.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal class ArrayMutationDebugTypeProxy
            {
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                internal LeftAssign.ArrayMutation _obj;

                [global::System.Diagnostics.DebuggerNonUserCode]
                public ArrayMutationDebugTypeProxy(LeftAssign.ArrayMutation obj)
                {
                    this._obj = obj;
                }

                [global::Microsoft.FSharp.Core.CompilationMapping(SourceConstructFlags.Field, 2, 0)]
                [global::System.Diagnostics.DebuggerNonUserCode]
                public ArrayMutationRec Item
                {
                    [global::System.Diagnostics.DebuggerNonUserCode]
                    get
                    {
                        return _obj.item;
                    }
                }
            }

            /// <summary>
            /// Same debugger role for RecordMutation, exposing its RecordMutationRec and through it
            /// the nested target.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal class RecordMutationDebugTypeProxy
            {
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                internal LeftAssign.RecordMutation _obj;

                [global::System.Diagnostics.DebuggerNonUserCode]
                public RecordMutationDebugTypeProxy(LeftAssign.RecordMutation obj)
                {
                    this._obj = obj;
                }

                [global::Microsoft.FSharp.Core.CompilationMapping(SourceConstructFlags.Field, 3, 0)]
                [global::System.Diagnostics.DebuggerNonUserCode]
                public RecordMutationRec Item
                {
                    [global::System.Diagnostics.DebuggerNonUserCode]
                    get
                    {
                        return _obj.item;
                    }
                }
            }
        }

        /// <summary>
        /// A module-qualified name: the module, then the name inside it, each with its span.
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class ModQualifierRec : global::System.IEquatable<ModQualifierRec>, global::System.Collections.IStructuralEquatable, global::System.IComparable<ModQualifierRec>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Both arguments are stored unchanged. Each is a (start, end) span paired with its
            /// text.
            /// </summary>
            public ModQualifierRec(Tuple<Tuple<Position, Position>, string> @module, Tuple<Tuple<Position, Position>, string> name)
            {
                this.@module = @module;
                this.name = name;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(SourceConstructFlags.Field, 0)]
            public Tuple<Tuple<Position, Position>, string> @module { get; }

            [global::Microsoft.FSharp.Core.CompilationMapping(SourceConstructFlags.Field, 1)]
            public Tuple<Tuple<Position, Position>, string> name { get; }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<ModQualifierRec, string>, Unit, string, string, ModQualifierRec>("%+A")).Invoke(this);
            }

            public int CompareTo(ModQualifierRec obj)
            {
                return CompareTo(obj, LanguagePrimitives.GenericComparer);
            }

            public int CompareTo(object obj)
            {
                return CompareTo((ModQualifierRec)obj);
            }

            /// <summary>
            /// Null sorts below any record. Otherwise the module tuple decides first and the name
            /// tuple only breaks ties. Each tuple compares its span before its text, so qualifiers
            /// are ordered by where the module appears before what it says.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                ModQualifierRec other = (ModQualifierRec)obj;
                if (other == null)
                {
                    return 1;
                }
                int result = GenericComparisonWithComparerIntrinsic(comp, @module, other.@module);
                return result != 0 ? result : GenericComparisonWithComparerIntrinsic(comp, name, other.name);
            }

            /// <summary>
            /// Hashes the name first and then mixes that result into the module hash with shifts,
            /// so swapping module and name usually changes the hash. If the name hashes to h, then
            /// hash = offset + h, and the result is offset + moduleHash + (hash &lt;&lt; 6) + (hash
            /// &gt;&gt; 2).
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                int hash = -1640531527 + GenericHashWithComparerIntrinsic(comp, name);
                return -1640531527 + (GenericHashWithComparerIntrinsic(comp, @module) + ((hash << 6) + (hash >> 2)));
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// The &amp;&amp; short-circuits, so the name is compared only when the modules match.
            /// A null or foreign obj gives false.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                ModQualifierRec other = obj as ModQualifierRec;
                return other != null
                    && GenericEqualityWithComparerIntrinsic(comp, @module, other.@module)
                    && GenericEqualityWithComparerIntrinsic(comp, name, other.name);
            }

            /// <summary>
            /// ER structural equality on both tuples includes the spans, so the same qualified name
            /// at two positions is unequal.
            /// </summary>
            public bool Equals(ModQualifierRec obj)
            {
                return obj != null && GenericEqualityERIntrinsic(@module, obj.@module) && GenericEqualityERIntrinsic(name, obj.name);
            }

            public override bool Equals(object obj)
            {
                return obj is ModQualifierRec other && Equals(other);
            }
        }

        /// <summary>
        /// A record field target: the record being assigned into, then the field's name, each with its span.
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class RecordMutationRec : global::System.IEquatable<RecordMutationRec>, global::System.Collections.IStructuralEquatable, global::System.IComparable<RecordMutationRec>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// record is the target being written into, paired with its span. It can be any
            /// LeftAssign, including another RecordMutation, so one RecordMutationRec nests per
            /// level of field access.
            /// </summary>
            public RecordMutationRec(Tuple<Tuple<Position, Position>, LeftAssign> record, Tuple<Tuple<Position, Position>, string> fieldName)
            {
                this.record = record;
                this.fieldName = fieldName;
            }

            [global::Microsoft.FSharp.Core.CompilationMapping(SourceConstructFlags.Field, 0)]
            public Tuple<Tuple<Position, Position>, LeftAssign> record { get; }

            [global::Microsoft.FSharp.Core.CompilationMapping(SourceConstructFlags.Field, 1)]
            public Tuple<Tuple<Position, Position>, string> fieldName { get; }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<RecordMutationRec, string>, Unit, string, string, RecordMutationRec>("%+A")).Invoke(this);
            }

            public int CompareTo(RecordMutationRec obj)
            {
                return CompareTo(obj, LanguagePrimitives.GenericComparer);
            }

            public int CompareTo(object obj)
            {
                return CompareTo((RecordMutationRec)obj);
            }

            /// <summary>
            /// Compares the record tuple first, its span and then the nested LeftAssign through
            /// that type's ordering, and the field name only on a tie. Ordering therefore descends
            /// the whole chain before this level's field name counts.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                RecordMutationRec other = (RecordMutationRec)obj;
                if (other == null)
                {
                    return 1;
                }
                int result = GenericComparisonWithComparerIntrinsic(comp, record, other.record);
                return result != 0 ? result : GenericComparisonWithComparerIntrinsic(comp, fieldName, other.fieldName);
            }

            /// <summary>
            /// Same shape as ModQualifierRec's hash, with fieldName in the name role. Hashing
            /// record hashes the nested LeftAssign in turn, so the cost grows with nesting depth.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                int hash = -1640531527 + GenericHashWithComparerIntrinsic(comp, fieldName);
                return -1640531527 + (GenericHashWithComparerIntrinsic(comp, record) + ((hash << 6) + (hash >> 2)));
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Compares the nested target before the field name and stops at the first mismatch. A
            /// null or foreign obj gives false.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                RecordMutationRec other = obj as RecordMutationRec;
                return other != null
                    && GenericEqualityWithComparerIntrinsic(comp, record, other.record)
                    && GenericEqualityWithComparerIntrinsic(comp, fieldName, other.fieldName);
            }

            /// <summary>
            /// Spans count here as well, so the same field on the same target at another position
            /// is unequal.
            /// </summary>
            public bool Equals(RecordMutationRec obj)
            {
                return obj != null && GenericEqualityERIntrinsic(record, obj.record) && GenericEqualityERIntrinsic(fieldName, obj.fieldName);
            }

            public override bool Equals(object obj)
            {
                return obj is RecordMutationRec other && Equals(other);
            }
        }
    }
