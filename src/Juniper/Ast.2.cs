using System;
using FParsec;
using Microsoft.FSharp.Core;
using static Microsoft.FSharp.Core.LanguagePrimitives.HashCompare;

namespace Juniper
{
    public static partial class Ast
    {
        public abstract partial class LeftAssign : global::System.IEquatable<LeftAssign>, global::System.Collections.IStructuralEquatable, global::System.IComparable<LeftAssign>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Compares two assignment targets structurally. The tags are checked first so that
            /// both sides can be cast to the same case; different cases are never equal. Source
            /// positions are part of the payload, so the same target written at two places in the
            /// source compares unequal.
            /// </summary>
            public bool Equals(LeftAssign obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        // The raw tag fields are compared here, while the switch below reads Tag;
                        // each case constructor passes a fixed tag to the base class, and the two
                        // must agree.
                        int num = this._tag;
                        int num2 = obj._tag;
                        if (num == num2)
                        {
                            switch (Tag)
                            {
                                case 1:
                                    {
                                        ModQualifierMutation modQualifierMutation = (ModQualifierMutation)(object)this;
                                        ModQualifierMutation modQualifierMutation2 = (ModQualifierMutation)(object)obj;
                                        // ER equality compares the position pair and the qualifier
                                        // record field by field, treating NaN as equal to itself,
                                        // so this stays an equivalence relation.
                                        return GenericEqualityERIntrinsic<Tuple<Tuple<Position, Position>, ModQualifierRec>>(modQualifierMutation.item, modQualifierMutation2.item);
                                    }
                                case 2:
                                    {
                                        ArrayMutation arrayMutation = (ArrayMutation)(object)this;
                                        ArrayMutation arrayMutation2 = (ArrayMutation)(object)obj;
                                        // Array targets defer to their record type's own Equals,
                                        // so whatever that type treats as equal decides here.
                                        return arrayMutation.item.Equals(arrayMutation2.item);
                                    }
                                case 3:
                                    {
                                        RecordMutation recordMutation = (RecordMutation)(object)this;
                                        RecordMutation recordMutation2 = (RecordMutation)(object)obj;
                                        return recordMutation.item.Equals(recordMutation2.item);
                                    }
                                // Tag 0 is VarMutation; any tag not listed above is also cast to
                                // VarMutation, so a new case must get its own branch before this
                                // one.
                                default:
                                    {
                                        VarMutation varMutation = (VarMutation)(object)this;
                                        VarMutation varMutation2 = (VarMutation)(object)obj;
                                        // Both the position pair and the variable name must match;
                                        // names are compared with ordinal string equality.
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
            /// A null argument or an object of another type gives false rather than throwing.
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
            /// A plain variable target: its start and end positions paired with the variable name.
            /// Its tag is 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
            [global::System.Diagnostics.DebuggerTypeProxy(typeof(VarMutationDebugTypeProxy))]
            [global::System.Serializable]
            [global::System.Runtime.CompilerServices.SpecialName]
            public class VarMutation : LeftAssign
            {
                /// <summary>
                /// Hidden from the debugger so that the proxy's Item is shown once instead of
                /// twice.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                internal readonly Tuple<Tuple<Position, Position>, string> item;

                [global::System.Diagnostics.DebuggerNonUserCode]
                internal VarMutation(Tuple<Tuple<Position, Position>, string> item) : base(0)
                {
                    this.item = item;
                }

                /// <summary>
                /// The mapping marks this as field 0 of case 0. The case index must match the tag
                /// passed to the base constructor.
                /// </summary>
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
            /// A module-qualified target with tag 1. It carries its position pair alongside the
            /// qualifier record.
            /// </summary>
            [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
            [global::System.Diagnostics.DebuggerTypeProxy(typeof(ModQualifierMutationDebugTypeProxy))]
            [global::System.Serializable]
            [global::System.Runtime.CompilerServices.SpecialName]
            public class ModQualifierMutation : LeftAssign
            {
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                internal readonly Tuple<Tuple<Position, Position>, ModQualifierRec> item;

                [global::System.Diagnostics.DebuggerNonUserCode]
                internal ModQualifierMutation(Tuple<Tuple<Position, Position>, ModQualifierRec> item) : base(1)
                {
                    this.item = item;
                }

                /// <summary>
                /// Field 0 of case 1, matching tag 1.
                /// </summary>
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
            /// An array element target with tag 2. Its positions travel inside ArrayMutationRec
            /// rather than in a separate tuple.
            /// </summary>
            [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
            [global::System.Diagnostics.DebuggerTypeProxy(typeof(ArrayMutationDebugTypeProxy))]
            [global::System.Serializable]
            [global::System.Runtime.CompilerServices.SpecialName]
            public class ArrayMutation : LeftAssign
            {
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                internal readonly ArrayMutationRec item;

                [global::System.Diagnostics.DebuggerNonUserCode]
                internal ArrayMutation(ArrayMutationRec item) : base(2)
                {
                    this.item = item;
                }

                /// <summary>
                /// Field 0 of case 2, matching tag 2.
                /// </summary>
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
            /// A record field target with tag 3, whose payload is a single RecordMutationRec.
            /// </summary>
            [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
            [global::System.Diagnostics.DebuggerTypeProxy(typeof(RecordMutationDebugTypeProxy))]
            [global::System.Serializable]
            [global::System.Runtime.CompilerServices.SpecialName]
            public class RecordMutation : LeftAssign
            {
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                internal readonly RecordMutationRec item;

                [global::System.Diagnostics.DebuggerNonUserCode]
                internal RecordMutation(RecordMutationRec item) : base(3)
                {
                    this.item = item;
                }

                /// <summary>
                /// Field 0 of case 3, matching tag 3.
                /// </summary>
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
            /// Debugger view of a VarMutation that exposes its payload as Item. It only reads the
            /// wrapped object and never changes it.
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
            /// Debugger view of a ModQualifierMutation, exposing the same Item as the case itself.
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
            /// Debugger view of an ArrayMutation, exposing its payload as Item.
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
            /// Debugger view of a RecordMutation, exposing its payload as Item.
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
    }
}
