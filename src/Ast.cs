using System;
using System.Collections.Generic;

public static partial class Ast
{
    public sealed partial class CapacityArithOpRec : IEquatable<CapacityArithOpRec>, System.Collections.IStructuralEquatable, IComparable<CapacityArithOpRec>, IComparable, System.Collections.IStructuralComparable
    {
        /// <summary>
        /// Folds the three fields into one hash, in the order atj, ati, ath. Each step carries the
        /// running num forward, so reordering the steps changes every hash value. That does not
        /// break equality, but any stored hash would no longer match.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                int num = 0;
                // Every field step adds this same seed constant. The only per-field difference
                // comes from the carried num.
                int num2 = -1640531527;
                var tuple = atj;
                var tuple2 = tuple.Item1;
                var item = tuple.Item2;
                int num3;
                var item2 = tuple2.Item1;
                var item3 = tuple2.Item2;
                // The start position's hash is computed on its own first, so that the end position
                // is mixed in after it and swapped positions give a different value.
                var num4 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, item2);
                // In C#, + binds tighter than ^, so this is ((num4 << 5) + num4) ^ endHash. With
                // num4 = 1 and an end hash of 0, num3 = 33.
                num3 = ((num4 << 5) + num4 ^ Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, item3));
                // This is the seed, plus (position hash * 33 ^ payload hash), plus (num << 6) +
                // (num >> 2). With num = 0 and num3 = 33, the middle term is 1089 ^ payloadHash.
                // This relies on unchecked int wraparound; under checked arithmetic large hashes
                // would throw OverflowException.
                num = (num2 + (((num3 << 5) + num3 ^ item.GetHashCode(comp)) + ((num << 6) + (num >> 2))));
                // This step uses the same formula for ati. Because num now holds the atj result,
                // the order of the fields matters.
                int num5 = -1640531527;
                var tuple3 = ati;
                tuple2 = tuple3.Item1;
                var item4 = tuple3.Item2;
                item2 = tuple2.Item1;
                item3 = tuple2.Item2;
                num4 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, item2);
                num3 = ((num4 << 5) + num4 ^ Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, item3));
                num = (num5 + (((num3 << 5) + num3 ^ item4.GetHashCode(comp)) + ((num << 6) + (num >> 2))));
                int num6 = -1640531527;
                tuple = ath;
                tuple2 = tuple.Item1;
                item = tuple.Item2;
                item2 = tuple2.Item1;
                item3 = tuple2.Item2;
                num4 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, item2);
                num3 = ((num4 << 5) + num4 ^ Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, item3));
                num = (num6 + (((num3 << 5) + num3 ^ item.GetHashCode(comp)) + ((num << 6) + (num >> 2))));
                // The value can be any int, negative included, because the shifts and additions
                // wrap.
                return num;
            }
            return 0;
        }
        /// <summary>
        /// Uses F#'s generic equality comparer, so this hash agrees with Equals(object) and
        /// Equals(CapacityArithOpRec).
        /// </summary>
        public override int GetHashCode()
        {
            return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Compares ath, then ati, then atj, and stops at the first mismatch. Anything that is not
        /// a CapacityArithOpRec, including null, gives false. The same comp is passed down to
        /// positions and payloads, so this matches GetHashCode(comp).
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                var capacityArithOpRec = obj as CapacityArithOpRec;
                if (capacityArithOpRec != null)
                {
                    var tuple = ath;
                    var tuple2 = capacityArithOpRec.ath;
                    var tuple3 = tuple.Item1;
                    var item = tuple.Item2;
                    var tuple4 = tuple2.Item1;
                    var item2 = tuple2.Item2;
                    var item3 = tuple3.Item1;
                    var item4 = tuple3.Item2;
                    var item5 = tuple4.Item1;
                    var item6 = tuple4.Item2;
                    bool flag;
                    // The start and end positions are checked before the payload. A position
                    // mismatch skips the payload comparison, which may walk a deep expression
                    // tree.
                    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, item3, item5))
                    {
                        flag = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, item4, item6);
                    }
                    else
                    {
                        flag = false;
                    }

                    bool flag2;
                    if (flag)
                    {
                        // The payload's own Equals(object, comp) is used here, so nested
                        // expressions are compared with the same comparer.
                        flag2 = item.Equals(item2, comp);
                    }
                    else
                    {
                        flag2 = false;
                    }

                    if (flag2)
                    {
                        var tuple5 = ati;
                        var tuple6 = capacityArithOpRec.ati;
                        tuple3 = tuple5.Item1;
                        var item7 = tuple5.Item2;
                        tuple4 = tuple6.Item1;
                        var item8 = tuple6.Item2;
                        item3 = tuple3.Item1;
                        item4 = tuple3.Item2;
                        item5 = tuple4.Item1;
                        item6 = tuple4.Item2;
                        bool flag3;
                        if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, item3, item5))
                        {
                            flag3 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, item4, item6);
                        }
                        else
                        {
                            flag3 = false;
                        }

                        bool flag4;
                        if (flag3)
                        {
                            flag4 = item7.Equals(item8, comp);
                        }
                        else
                        {
                            flag4 = false;
                        }

                        if (flag4)
                        {
                            tuple = atj;
                            tuple2 = capacityArithOpRec.atj;
                            tuple3 = tuple.Item1;
                            item = tuple.Item2;
                            tuple4 = tuple2.Item1;
                            item2 = tuple2.Item2;
                            item3 = tuple3.Item1;
                            item4 = tuple3.Item2;
                            item5 = tuple4.Item1;
                            item6 = tuple4.Item2;
                            bool flag5;
                            if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, item3, item5))
                            {
                                flag5 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, item4, item6);
                            }
                            else
                            {
                                flag5 = false;
                            }

                            if (flag5)
                            {
                                return item.Equals(item2, comp);
                            }
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            return !(obj != null);
        }
        /// <summary>
        /// Compares the whole position-and-payload tuples with F# ER equality, field by field in
        /// the order ath, ati, atj. A null argument gives false.
        /// </summary>
        public bool Equals(CapacityArithOpRec obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(ath, obj.ath))
                    {
                        if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(ati, obj.ati))
                        {
                            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(atj, obj.atj);
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            return !(obj != null);
        }
        /// <summary>
        /// A null argument or another type gives false without calling the typed overload.
        /// </summary>
        public override bool Equals(object obj)
        {
            var capacityArithOpRec = obj as CapacityArithOpRec;
            if (capacityArithOpRec != null)
            {
                return Equals(capacityArithOpRec);
            }
            return false;
        }
    }
    /// <summary>
    /// A unary operation applied to a capacity expression. Both the operator and its operand carry
    /// their own pair of FParsec positions. Equality, ordering and hashing are all structural over
    /// both parts.
    /// </summary>
    [Serializable]
    public sealed class CapacityUnaryOpRec : IEquatable<CapacityUnaryOpRec>, System.Collections.IStructuralEquatable, IComparable<CapacityUnaryOpRec>, IComparable, System.Collections.IStructuralComparable
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal Tuple<Tuple<FParsec.Position, FParsec.Position>, CapacityUnaryOp> _op;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal Tuple<Tuple<FParsec.Position, FParsec.Position>, CapacityExpr> _term;
        public Tuple<Tuple<FParsec.Position, FParsec.Position>, CapacityUnaryOp> op
        {
            get
            {
                return _op;
            }
        }
        public Tuple<Tuple<FParsec.Position, FParsec.Position>, CapacityExpr> term
        {
            get
            {
                return _term;
            }
        }
        /// <summary>
        /// Stores both tuples as given. Both must be non-null, because comparison and hashing read
        /// their items without a null check.
        /// </summary>
        public CapacityUnaryOpRec(Tuple<Tuple<FParsec.Position, FParsec.Position>, CapacityUnaryOp> op, Tuple<Tuple<FParsec.Position, FParsec.Position>, CapacityExpr> term)
        {
            _op = op;
            _term = term;
        }
        /// <summary>
        /// Formats with F#'s %A structural printer, so the text follows the nested tuples and the
        /// expression tree.
        /// </summary>
        public override string ToString()
        {
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<CapacityUnaryOpRec, string>, Microsoft.FSharp.Core.Unit, string, string, CapacityUnaryOpRec>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Orders by the operator first: its start position, then its end position, then the
        /// operator value. Ties then fall to the operand, compared the same way. The first nonzero
        /// result is returned as is.
        /// </summary>
        public int CompareTo(CapacityUnaryOpRec obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int num;
                    // Always uses F#'s generic comparer, whatever comparer a caller of the
                    // structural overload would pass.
                    System.Collections.IComparer genericComparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                    var tuple = _op;
                    var tuple2 = obj._op;
                    var tuple3 = tuple.Item1;
                    var item = tuple.Item2;
                    var tuple4 = tuple2.Item1;
                    var item2 = tuple2.Item2;
                    var item3 = tuple3.Item1;
                    var item4 = tuple3.Item2;
                    var item5 = tuple4.Item1;
                    var item6 = tuple4.Item2;
                    // The start position decides first. The end position is only compared when the
                    // starts are equal.
                    var num2 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(genericComparer, item3, item5);
                    int result;
                    if (num2 != 0)
                    {
                        result = num2;
                    }
                    else
                    {
                        result = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(genericComparer, item4, item6);
                    }

                    num = result;
                    int result2;
                    if (num != 0)
                    {
                        result2 = num;
                    }
                    else
                    {
                        // The operator value is reached only when both of its positions tie.
                        result2 = item.CompareTo(item2, genericComparer);
                    }

                    num = result2;
                    // Any nonzero result from the operator part is final, and the operand is not
                    // looked at.
                    if (num < 0)
                    {
                        return num;
                    }
                    if (num > 0)
                    {
                        return num;
                    }
                    genericComparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                    var tuple5 = _term;
                    var tuple6 = obj._term;
                    tuple3 = tuple5.Item1;
                    var item7 = tuple5.Item2;
                    tuple4 = tuple6.Item1;
                    var item8 = tuple6.Item2;
                    item3 = tuple3.Item1;
                    item4 = tuple3.Item2;
                    item5 = tuple4.Item1;
                    item6 = tuple4.Item2;
                    num2 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(genericComparer, item3, item5);
                    int result3;
                    if (num2 != 0)
                    {
                        result3 = num2;
                    }
                    else
                    {
                        result3 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(genericComparer, item4, item6);
                    }

                    num = result3;
                    if (num != 0)
                    {
                        return num;
                    }
                    return item7.CompareTo(item8, genericComparer);
                }
                // A non-null instance sorts after null.
                return 1;
            }
            if (obj != null)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// The direct cast throws InvalidCastException for any other type. Null casts to null, so
        /// the result is 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((CapacityUnaryOpRec)obj);
        }
        /// <summary>
        /// Uses the same field order as CompareTo(CapacityUnaryOpRec) but with the supplied
        /// comparer. The two overloads must stay in step so that sorting agrees across callers.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            var capacityUnaryOpRec = (CapacityUnaryOpRec)obj;
            if (this != null)
            {
                if ((CapacityUnaryOpRec)obj != null)
                {
                    int num;
                    var tuple = _op;
                    var tuple2 = capacityUnaryOpRec._op;
                    var tuple3 = tuple.Item1;
                    var item = tuple.Item2;
                    var tuple4 = tuple2.Item1;
                    var item2 = tuple2.Item2;
                    var item3 = tuple3.Item1;
                    var item4 = tuple3.Item2;
                    var item5 = tuple4.Item1;
                    var item6 = tuple4.Item2;
                    var num2 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, item3, item5);
                    int result;
                    if (num2 != 0)
                    {
                        result = num2;
                    }
                    else
                    {
                        result = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, item4, item6);
                    }

                    num = result;
                    int result2;
                    if (num != 0)
                    {
                        result2 = num;
                    }
                    else
                    {
                        result2 = item.CompareTo(item2, comp);
                    }

                    num = result2;
                    if (num < 0)
                    {
                        return num;
                    }
                    if (num > 0)
                    {
                        return num;
                    }
                    var tuple5 = _term;
                    var tuple6 = capacityUnaryOpRec._term;
                    tuple3 = tuple5.Item1;
                    var item7 = tuple5.Item2;
                    tuple4 = tuple6.Item1;
                    var item8 = tuple6.Item2;
                    item3 = tuple3.Item1;
                    item4 = tuple3.Item2;
                    item5 = tuple4.Item1;
                    item6 = tuple4.Item2;
                    num2 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, item3, item5);
                    int result3;
                    if (num2 != 0)
                    {
                        result3 = num2;
                    }
                    else
                    {
                        result3 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, item4, item6);
                    }

                    num = result3;
                    if (num != 0)
                    {
                        return num;
                    }
                    return item7.CompareTo(item8, comp);
                }
                return 1;
            }
            if ((CapacityUnaryOpRec)obj != null)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Mixes _term first and then _op. Equality and ordering go the other way, but only the
        /// hash values depend on this order. Each step uses the same seed and the same carry
        /// formula as in CapacityArithOpRec.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                int num = 0;
                int num2 = -1640531527;
                var tuple = _term;
                var tuple2 = tuple.Item1;
                var item = tuple.Item2;
                int num3;
                var item2 = tuple2.Item1;
                var item3 = tuple2.Item2;
                var num4 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, item2);
                num3 = ((num4 << 5) + num4 ^ Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, item3));
                num = (num2 + (((num3 << 5) + num3 ^ item.GetHashCode(comp)) + ((num << 6) + (num >> 2))));
                int num5 = -1640531527;
                var tuple3 = _op;
                tuple2 = tuple3.Item1;
                var item4 = tuple3.Item2;
                item2 = tuple2.Item1;
                item3 = tuple2.Item2;
                num4 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, item2);
                num3 = ((num4 << 5) + num4 ^ Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, item3));
                num = (num5 + (((num3 << 5) + num3 ^ item4.GetHashCode(comp)) + ((num << 6) + (num >> 2))));
                return num;
            }
            return 0;
        }
        /// <summary>
        /// The default comparer keeps this hash consistent with Equals(object) and
        /// Equals(CapacityUnaryOpRec).
        /// </summary>
        public override int GetHashCode()
        {
            return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Checks the operator's positions, then the operator value, then the operand's positions,
        /// then the operand expression. The first mismatch returns false. A non-CapacityUnaryOpRec
        /// argument, or null, gives false.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                var capacityUnaryOpRec = obj as CapacityUnaryOpRec;
                if (capacityUnaryOpRec != null)
                {
                    var tuple = _op;
                    var tuple2 = capacityUnaryOpRec._op;
                    var tuple3 = tuple.Item1;
                    var item = tuple.Item2;
                    var tuple4 = tuple2.Item1;
                    var item2 = tuple2.Item2;
                    var item3 = tuple3.Item1;
                    var item4 = tuple3.Item2;
                    var item5 = tuple4.Item1;
                    var item6 = tuple4.Item2;
                    bool flag;
                    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, item3, item5))
                    {
                        flag = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, item4, item6);
                    }
                    else
                    {
                        flag = false;
                    }

                    bool flag2;
                    if (flag)
                    {
                        flag2 = item.Equals(item2, comp);
                    }
                    else
                    {
                        flag2 = false;
                    }

                    if (flag2)
                    {
                        var tuple5 = _term;
                        var tuple6 = capacityUnaryOpRec._term;
                        tuple3 = tuple5.Item1;
                        var item7 = tuple5.Item2;
                        tuple4 = tuple6.Item1;
                        var item8 = tuple6.Item2;
                        item3 = tuple3.Item1;
                        item4 = tuple3.Item2;
                        item5 = tuple4.Item1;
                        item6 = tuple4.Item2;
                        bool flag3;
                        if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, item3, item5))
                        {
                            flag3 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, item4, item6);
                        }
                        else
                        {
                            flag3 = false;
                        }

                        if (flag3)
                        {
                            return item7.Equals(item8, comp);
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            return !(obj != null);
        }
        /// <summary>
        /// Compares the whole _op tuple with F# ER equality, and then the whole _term tuple. A null
        /// argument gives false.
        /// </summary>
        public bool Equals(CapacityUnaryOpRec obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(_op, obj._op))
                    {
                        return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(_term, obj._term);
                    }
                    return false;
                }
                return false;
            }
            return !(obj != null);
        }
        /// <summary>
        /// Anything that is not a CapacityUnaryOpRec, or null, gives false before the typed Equals
        /// runs.
        /// </summary>
        public override bool Equals(object obj)
        {
            var capacityUnaryOpRec = obj as CapacityUnaryOpRec;
            if (capacityUnaryOpRec != null)
            {
                return Equals(capacityUnaryOpRec);
            }
            return false;
        }
    }
    [Serializable]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [System.Diagnostics.DebuggerDisplay("{DebugDisplay(),nq}")]
    public abstract partial class CapacityExpr : IEquatable<CapacityExpr>, System.Collections.IStructuralEquatable, IComparable<CapacityExpr>, IComparable, System.Collections.IStructuralComparable
    {
        /// <summary>
        /// Identifies the case. 0 is a name, 1 is an arithmetic operation, 2 is a unary operation
        /// and 3 is a constant. The Is… properties and Tag read only this field.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int _tag;
        /// <summary>
        /// Internal, so the cases can only be created from within this assembly, through the New…
        /// factories. Each case passes its own fixed tag.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        internal CapacityExpr(int _tag)
        {
            this._tag = _tag;
        }
        /// <summary>
        /// Wraps a name string together with its position pair.
        /// </summary>
        public static CapacityExpr NewCapacityNameExpr(Tuple<Tuple<FParsec.Position, FParsec.Position>, string> item)
        {
            return new CapacityExpr.CapacityNameExpr(item);
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsCapacityNameExpr
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return (this._tag == 0);
            }
        }
        /// <summary>
        /// Wraps an arithmetic record. Its positions live inside the record, not on this case.
        /// </summary>
        public static CapacityExpr NewCapacityOp(CapacityArithOpRec item)
        {
            return new CapacityExpr.CapacityOp(item);
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsCapacityOp
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return (this._tag == 1);
            }
        }
        public static CapacityExpr NewCapacityUnaryOp(CapacityUnaryOpRec item)
        {
            return new CapacityExpr.CapacityUnaryOp(item);
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsCapacityUnaryOp
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return (this._tag == 2);
            }
        }
        /// <summary>
        /// The constant is held as a long together with its position pair.
        /// </summary>
        public static CapacityExpr NewCapacityConst(Tuple<Tuple<FParsec.Position, FParsec.Position>, long> item)
        {
            return new CapacityExpr.CapacityConst(item);
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsCapacityConst
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return (this._tag == 3);
            }
        }
        /// <summary>
        /// Always one of 0 to 3, matching the Is… properties. Code that switches on Tag must be
        /// updated if a case is added.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int Tag
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return _tag;
            }
        }
        /// <summary>
        /// Shown by the DebuggerDisplay attribute on the class. nq drops the surrounding quotes,
        /// and the %A output is limited by the 0.8 precision in the format.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        [System.Diagnostics.DebuggerNonUserCode]
        internal object DebugDisplay()
        {
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<CapacityExpr, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
        }
        /// <summary>
        /// Prints the case and its contents through F#'s %A structural formatter, so nested
        /// expressions appear in full.
        /// </summary>
        public override string ToString()
        {
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<CapacityExpr, string>, Microsoft.FSharp.Core.Unit, string, string, CapacityExpr>("%+A")).Invoke(this);
        }
    }
}
