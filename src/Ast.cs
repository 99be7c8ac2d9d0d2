/*
 * Defines the syntax tree for capacity expressions. CapacityExpr is a four-case union: a name, a
 * binary operation, a unary operation or a long constant. The records CapacityArithOpRec and
 * CapacityUnaryOpRec hold an operation's parts, and CapacityArithOp and CapacityUnaryOp are
 * tag-only unions for the operators. Each operand, operator, name and constant is paired with a
 * (start, end) FParsec.Position span, so every node can be traced back to its source text. The
 * types nest recursively, since record operands are again CapacityExpr values. Equality, hashing
 * and ordering descend through that nesting, with each type calling its parts' own comparer-taking
 * Equals, GetHashCode and CompareTo.
 */
using System;
using System.Collections.Generic;

public static partial class Ast
{
    /// <summary>
    /// A binary arithmetic operation on two capacity expressions, each part with its own span.
    /// </summary>
    [Serializable]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed partial class CapacityArithOpRec : IEquatable<CapacityArithOpRec>, System.Collections.IStructuralEquatable, IComparable<CapacityArithOpRec>, IComparable, System.Collections.IStructuralComparable
    {
        /// <summary>
        /// Backing store for left: the left operand paired with its source span as a (start, end)
        /// position pair. The comparison, equality and hash methods all read this field together
        /// with ati and atj, so any change to the field set must reach every one of them.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal Tuple<Tuple<FParsec.Position, FParsec.Position>, CapacityExpr> ath;
        /// <summary>
        /// Backing store for op: the operator paired with its own span, which is separate from the
        /// spans of the two operands.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal Tuple<Tuple<FParsec.Position, FParsec.Position>, CapacityArithOp> ati;
        /// <summary>
        /// Backing store for right: the right operand paired with its span.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal Tuple<Tuple<FParsec.Position, FParsec.Position>, CapacityExpr> atj;
        /// <summary>
        /// The Field indices 0, 1 and 2 give F# reflection and %A printing the record's field
        /// order. That order matches the ath, ati, atj order in which CompareTo and Equals visit
        /// the fields.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
        public Tuple<Tuple<FParsec.Position, FParsec.Position>, CapacityExpr> left
        {
            get
            {
                return ath;
            }
        }
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
        public Tuple<Tuple<FParsec.Position, FParsec.Position>, CapacityArithOp> op
        {
            get
            {
                return ati;
            }
        }
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
        public Tuple<Tuple<FParsec.Position, FParsec.Position>, CapacityExpr> right
        {
            get
            {
                return atj;
            }
        }
        /// <summary>
        /// Stores the three tuples as given, with no null checks. Equals(object, IEqualityComparer)
        /// and GetHashCode read Item1 and Item2 of each tuple and call methods on the payloads. So
        /// each tuple, its span pair and its operand or operator must be non-null, or those methods
        /// throw.
        /// </summary>
        public CapacityArithOpRec(Tuple<Tuple<FParsec.Position, FParsec.Position>, CapacityExpr> left, Tuple<Tuple<FParsec.Position, FParsec.Position>, CapacityArithOp> op, Tuple<Tuple<FParsec.Position, FParsec.Position>, CapacityExpr> right)
        {
            ath = left;
            ati = op;
            atj = right;
        }
        /// <summary>
        /// Formats the record with F# structured %A printing, which walks the fields and nested
        /// expressions.
        /// </summary>
        public override string ToString()
        {
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<CapacityArithOpRec, string>, Microsoft.FSharp.Core.Unit, string, string, CapacityArithOpRec>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Passes F#'s generic comparer to the comparer overload, so the typed, object and
        /// comparer-based orderings all agree.
        /// </summary>
        public int CompareTo(CapacityArithOpRec obj)
        {
            return CompareTo((object)obj, Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer);
        }
        /// <summary>
        /// The cast throws InvalidCastException when obj is a non-null value of another type. A
        /// null obj passes through the cast and ends up ordered below this instance.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((CapacityArithOpRec)obj);
        }
        /// <summary>
        /// Orders by ath, then ati, then atj; within each, span start, span end, then the value.
        /// A null argument sorts below any instance.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            // A null obj casts to a null reference, which the check below turns into a result of
            // 1.
            var other = (CapacityArithOpRec)obj;
            if (other == null)
            {
                return 1;
            }
            // Later fields are read only on a tie. For example, two records whose left operands
            // differ at the span start are ordered by that alone, whatever their operators and
            // right operands.
            int result = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, ath, other.ath);
            if (result == 0)
            {
                result = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, ati, other.ati);
            }
            if (result == 0)
            {
                result = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, atj, other.atj);
            }
            return result;
        }
        /// <summary>
        /// Folds the fields into one int, starting with num = 0 and visiting atj, then ati, then
        /// ath, which is the reverse of the comparison order. For each field the span hash is
        /// start*33 ^ end and the field hash is span*33 ^ payload hash. The running total becomes
        /// the fixed constant plus the field hash plus (num &lt;&lt; 6) + (num &gt;&gt; 2). In the
        /// default unchecked context these sums wrap on overflow rather than throw.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                int num = 0;
                int num2 = -1640531527;
                var tuple = atj;
                var tuple2 = tuple.Item1;
                var item = tuple.Item2;
                int num3;
                var item2 = tuple2.Item1;
                var item3 = tuple2.Item2;
                var num4 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, item2);
                // (num4 << 5) + num4 is num4 * 33, and + binds tighter than ^. With a start hash
                // of 1 and an end hash of 2 this gives 33 ^ 2 = 35.
                num3 = ((num4 << 5) + num4 ^ Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, item3));
                // Continuing the example, 35 * 33 = 1155 is XORed with the payload hash. On this
                // first field num is still 0, so the mixing term adds nothing, and a payload hash
                // of 0 leaves num at the constant plus 1155. On later fields the shifted previous
                // total makes the result depend on field order.
                num = (num2 + (((num3 << 5) + num3 ^ item.GetHashCode(comp)) + ((num << 6) + (num >> 2))));
                int num5 = -1640531527;
                var tuple3 = ati;
                tuple2 = tuple3.Item1;
                var item4 = tuple3.Item2;
                item2 = tuple2.Item1;
                item3 = tuple2.Item2;
                num4 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, item2);
                num3 = ((num4 << 5) + num4 ^ Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, item3));
                // The same step for ati, whose payload hash is a CapacityArithOp tag, mixed with
                // the total carried over from atj.
                num = (num5 + (((num3 << 5) + num3 ^ item4.GetHashCode(comp)) + ((num << 6) + (num >> 2))));
                int num6 = -1640531527;
                tuple = ath;
                tuple2 = tuple.Item1;
                item = tuple.Item2;
                item2 = tuple2.Item1;
                item3 = tuple2.Item2;
                num4 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, item2);
                num3 = ((num4 << 5) + num4 ^ Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, item3));
                // The last step, for ath. Its total is the hash that is returned.
                num = (num6 + (((num3 << 5) + num3 ^ item.GetHashCode(comp)) + ((num << 6) + (num >> 2))));
                return num;
            }
            return 0;
        }
        /// <summary>
        /// Uses F#'s generic equality comparer, the same default that the comparer-taking overloads
        /// receive from F# structural equality.
        /// </summary>
        public override int GetHashCode()
        {
            return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Compares field by field in the order ath, ati, atj and stops at the first mismatch. For
        /// each field it checks span start, then span end through comp, then the payload through
        /// the payload's own Equals taking comp. A null obj or one of another type gives false.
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
                        // Reached only when both span positions match. The CapacityExpr payload
                        // then recurses into its own structural Equals with the same comparer.
                        flag2 = item.Equals(item2, comp);
                    }
                    else
                    {
                        flag2 = false;
                    }

                    if (flag2)
                    {
                        // ati is checked only after ath matched. Its payload is a CapacityArithOp,
                        // whose Equals ignores comp and compares tags.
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
                            // The final field, atj. The result of its payload comparison becomes
                            // the method's result.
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
        /// Unlike the comparer overload, this one takes no comparer. It compares each whole field
        /// tuple with F# equivalence-relation equality, going ath, ati, then atj and stopping at
        /// the first field that differs. A null obj gives false.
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
        /// Returns false for null or any other type without calling the typed overload. Otherwise
        /// it returns whatever Equals(CapacityArithOpRec) gives.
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
    /// A unary operation on one capacity expression, holding the operator and its operand, each
    /// with its own (start, end) position span. Equality, hashing and ordering follow the same
    /// field-by-field pattern as CapacityArithOpRec, over _op and then _term.
    /// </summary>
    [Serializable]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class CapacityUnaryOpRec : IEquatable<CapacityUnaryOpRec>, System.Collections.IStructuralEquatable, IComparable<CapacityUnaryOpRec>, IComparable, System.Collections.IStructuralComparable
    {
        /// <summary>
        /// Backing store for op: the operator paired with its span.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal Tuple<Tuple<FParsec.Position, FParsec.Position>, CapacityUnaryOp> _op;
        /// <summary>
        /// Backing store for term: the operand paired with its span.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal Tuple<Tuple<FParsec.Position, FParsec.Position>, CapacityExpr> _term;
        /// <summary>
        /// Field indices 0 and 1 match the order _op, _term in which CompareTo and Equals visit the
        /// fields.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
        public Tuple<Tuple<FParsec.Position, FParsec.Position>, CapacityUnaryOp> op
        {
            get
            {
                return _op;
            }
        }
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
        public Tuple<Tuple<FParsec.Position, FParsec.Position>, CapacityExpr> term
        {
            get
            {
                return _term;
            }
        }
        /// <summary>
        /// Stores both tuples without checks. The comparison, equality and hash methods read Item1
        /// and Item2 of each tuple and call CompareTo, Equals or GetHashCode on the payloads. So
        /// both tuples, their span pairs and their payloads must be non-null.
        /// </summary>
        public CapacityUnaryOpRec(Tuple<Tuple<FParsec.Position, FParsec.Position>, CapacityUnaryOp> op, Tuple<Tuple<FParsec.Position, FParsec.Position>, CapacityExpr> term)
        {
            _op = op;
            _term = term;
        }
        public override string ToString()
        {
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<CapacityUnaryOpRec, string>, Microsoft.FSharp.Core.Unit, string, string, CapacityUnaryOpRec>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Orders by _op and then _term using F#'s generic comparer. For each field it compares
        /// span start, then span end, then the payload, and returns the first nonzero result. For
        /// example, two negations whose operator spans start at different positions are ordered by
        /// that start alone. A null obj sorts below this instance.
        /// </summary>
        public int CompareTo(CapacityUnaryOpRec obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int num;
                    // The payload calls below receive this comparer explicitly, so nested
                    // CapacityExpr operands are ordered by the same generic comparer.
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
                        // The operator payload is a CapacityUnaryOp, whose comparer overload
                        // ignores the comparer and subtracts tags. Two operators taken from
                        // CapNegate both have tag 0, so they compare as 0 and the spans decide.
                        result2 = item.CompareTo(item2, genericComparer);
                    }

                    num = result2;
                    // A nonzero result from the operator field settles the order before _term is
                    // read.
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
                    // The operand is a CapacityExpr, which compares by case tag first and then by
                    // payload, recursing through nested records.
                    return item7.CompareTo(item8, genericComparer);
                }
                return 1;
            }
            if (obj != null)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// The cast throws InvalidCastException for a non-null obj of another type. A null obj
        /// reaches the typed overload and sorts below this instance.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((CapacityUnaryOpRec)obj);
        }
        /// <summary>
        /// Gives the same ordering as CompareTo(CapacityUnaryOpRec), but passes the caller's
        /// comparer down to the spans and payloads. A custom comparer therefore also affects how
        /// nested expressions are ordered.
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
        /// Hashes _term first and then _op, the reverse of the comparison order. It uses the same
        /// per-field step as CapacityArithOpRec: span hash start*33 ^ end, field hash span*33 ^
        /// payload hash, and total = constant + field hash + (num &lt;&lt; 6) + (num &gt;&gt; 2).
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
                // num is still 0 here, so the mixing term is zero and only the _term field
                // contributes so far.
                num = (num2 + (((num3 << 5) + num3 ^ item.GetHashCode(comp)) + ((num << 6) + (num >> 2))));
                int num5 = -1640531527;
                var tuple3 = _op;
                tuple2 = tuple3.Item1;
                var item4 = tuple3.Item2;
                item2 = tuple2.Item1;
                item3 = tuple2.Item2;
                num4 = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, item2);
                num3 = ((num4 << 5) + num4 ^ Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, item3));
                // The operator payload hashes to its tag, so for CapNegate the operator adds 0 to
                // the XOR and the operator's span supplies the rest of this step.
                num = (num5 + (((num3 << 5) + num3 ^ item4.GetHashCode(comp)) + ((num << 6) + (num >> 2))));
                return num;
            }
            return 0;
        }
        public override int GetHashCode()
        {
            return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Checks the _op span and then its payload, followed by the _term span and then its
        /// payload, all through comp. It returns false at the first mismatch, or when obj is null
        /// or not a CapacityUnaryOpRec.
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
        /// Compares the two field tuples with F# equivalence-relation equality, _op first, without
        /// a comparer. A null obj gives false.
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
        /// A null obj or one of another type gives false. Otherwise the typed overload decides.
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
    /// <summary>
    /// The arithmetic operators of a capacity expression.
    /// </summary>
    [Serializable]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public sealed class CapacityArithOp : IEquatable<CapacityArithOp>, System.Collections.IStructuralEquatable, IComparable<CapacityArithOp>, IComparable, System.Collections.IStructuralComparable
    {
        /// <summary>
        /// Case tag: 0 CapAdd, 1 CapSubtract, 2 CapMultiply, 3 CapDivide, as given to the shared
        /// instances below. Ordering, hashing and equality all read only this tag.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int _tag;
        /// <summary>
        /// One shared instance per case. The public static properties return these, and equality
        /// still compares tags, so distinct instances with the same tag also count as equal.
        /// </summary>
        internal static readonly CapacityArithOp _unique_CapAdd = new CapacityArithOp(0);
        internal static readonly CapacityArithOp _unique_CapSubtract = new CapacityArithOp(1);
        internal static readonly CapacityArithOp _unique_CapMultiply = new CapacityArithOp(2);
        internal static readonly CapacityArithOp _unique_CapDivide = new CapacityArithOp(3);
        /// <summary>
        /// The constructor is internal, so code outside the assembly obtains operators only through
        /// the four static properties.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        internal CapacityArithOp(int _tag)
        {
            this._tag = _tag;
        }
        public static CapacityArithOp CapAdd
        {
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            get { return _unique_CapAdd; }
        }
        public bool IsCapAdd
        {
            get { return _tag == 0; }
        }
        public static CapacityArithOp CapSubtract
        {
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
            get { return _unique_CapSubtract; }
        }
        public bool IsCapSubtract
        {
            get { return _tag == 1; }
        }
        public static CapacityArithOp CapMultiply
        {
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
            get { return _unique_CapMultiply; }
        }
        public bool IsCapMultiply
        {
            get { return _tag == 2; }
        }
        public static CapacityArithOp CapDivide
        {
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
            get { return _unique_CapDivide; }
        }
        public bool IsCapDivide
        {
            get { return _tag == 3; }
        }
        /// <summary>
        /// Tag returns the stored tag, which matches the number in each case's UnionCase mapping,
        /// so switching on Tag agrees with the Is properties.
        /// </summary>
        public int Tag
        {
            get { return _tag; }
        }
        /// <summary>
        /// Formats the value with F# %A printing, which shows the case.
        /// </summary>
        public override string ToString()
        {
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<CapacityArithOp, string>, Microsoft.FSharp.Core.Unit, string, string, CapacityArithOp>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Orders by tag; a null argument sorts below any instance.
        /// </summary>
        public int CompareTo(CapacityArithOp obj)
        {
            // The shared instances' tags lie in 0 to 3, so the difference is small. For example,
            // CapDivide compared with CapAdd gives 3 - 0 = 3, and equal operators give 0.
            return obj == null ? 1 : _tag - obj._tag;
        }
        public int CompareTo(object obj)
        {
            return CompareTo((CapacityArithOp)obj);
        }
        /// <summary>
        /// The comparer is ignored, so operators always order by tag alone.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            return CompareTo((CapacityArithOp)obj);
        }
        /// <summary>
        /// The hash is the tag itself and ignores comp, which matches equality by tag.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            return _tag;
        }
        public override int GetHashCode()
        {
            return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Ignores comp and falls back to tag equality through Equals(object).
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            return Equals(obj);
        }
        /// <summary>
        /// Two operators are equal when their tags match, even if they are different instances.
        /// </summary>
        public bool Equals(CapacityArithOp obj)
        {
            return obj != null && _tag == obj._tag;
        }
        public override bool Equals(object obj)
        {
            return obj is CapacityArithOp other && Equals(other);
        }
    }
    /// <summary>
    /// The unary operator of a capacity expression: negation.
    /// </summary>
    [Serializable]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public sealed class CapacityUnaryOp : IEquatable<CapacityUnaryOp>, System.Collections.IStructuralEquatable, IComparable<CapacityUnaryOp>, IComparable, System.Collections.IStructuralComparable
    {
        /// <summary>
        /// Tag of the case, 0 for the CapNegate instance, which is the only case this type exposes.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int _tag;
        /// <summary>
        /// The shared CapNegate instance that the static property returns.
        /// </summary>
        internal static readonly CapacityUnaryOp _unique_CapNegate = new CapacityUnaryOp(0);
        [System.Diagnostics.DebuggerNonUserCode]
        internal CapacityUnaryOp(int _tag)
        {
            this._tag = _tag;
        }
        public static CapacityUnaryOp CapNegate
        {
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            get { return _unique_CapNegate; }
        }
        public bool IsCapNegate
        {
            get { return _tag == 0; }
        }
        /// <summary>
        /// Returns the constant 0 rather than reading _tag. For the CapNegate instance the two are
        /// the same.
        /// </summary>
        public int Tag
        {
            get { return 0; }
        }
        public override string ToString()
        {
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<CapacityUnaryOp, string>, Microsoft.FSharp.Core.Unit, string, string, CapacityUnaryOp>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Orders by tag; a null argument sorts below any instance.
        /// </summary>
        public int CompareTo(CapacityUnaryOp obj)
        {
            // For two CapNegate values the difference is 0 - 0 = 0, so only a null argument gives
            // a nonzero result.
            return obj == null ? 1 : _tag - obj._tag;
        }
        public int CompareTo(object obj)
        {
            return CompareTo((CapacityUnaryOp)obj);
        }
        /// <summary>
        /// Ignores comp, like CapacityArithOp, and orders by tag.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            return CompareTo((CapacityUnaryOp)obj);
        }
        /// <summary>
        /// The hash is the tag, so CapNegate hashes to 0.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            return _tag;
        }
        public override int GetHashCode()
        {
            return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            return Equals(obj);
        }
        /// <summary>
        /// Equality is by tag, so any two CapNegate values are equal.
        /// </summary>
        public bool Equals(CapacityUnaryOp obj)
        {
            return obj != null && _tag == obj._tag;
        }
        public override bool Equals(object obj)
        {
            return obj is CapacityUnaryOp other && Equals(other);
        }
    }
    [Serializable]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [System.Diagnostics.DebuggerDisplay("{DebugDisplay(),nq}")]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public abstract partial class CapacityExpr : IEquatable<CapacityExpr>, System.Collections.IStructuralEquatable, IComparable<CapacityExpr>, IComparable, System.Collections.IStructuralComparable
    {
        /// <summary>
        /// Case tag shared by the four nested case classes: 0 CapacityNameExpr, 1 CapacityOp, 2
        /// CapacityUnaryOp, 3 CapacityConst, each fixed by its constructor. CompareTo, Equals and
        /// GetHashCode test the tag before touching the payload, because the payload type differs
        /// from case to case.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int _tag;
        /// <summary>
        /// The constructor is internal, so cases are built only through the nested classes, reached
        /// by the New factories below.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        internal CapacityExpr(int _tag)
        {
            this._tag = _tag;
        }
        /// <summary>
        /// Factory for a name reference, holding the name text with its span.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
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
        /// Factory for a binary operation. Its record carries the spans of both operands and of the
        /// operator.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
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
        /// <summary>
        /// Inside CapacityExpr the name CapacityUnaryOp resolves to the nested case class below,
        /// not to the operator union Ast.CapacityUnaryOp. This factory therefore builds the case
        /// that wraps a CapacityUnaryOpRec.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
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
        /// Factory for a numeric constant stored as a long, with its span.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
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
        /// The DebuggerDisplay attribute on the class calls this method, and its nq flag shows the
        /// returned text without surrounding quotes. The text comes from F# %A printing, like
        /// ToString.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        [System.Diagnostics.DebuggerNonUserCode]
        internal object DebugDisplay()
        {
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<CapacityExpr, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
        }
        public override string ToString()
        {
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<CapacityExpr, string>, Microsoft.FSharp.Core.Unit, string, string, CapacityExpr>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Case 0, a name with its span. Its base(0) call fixes the tag that ItemOf relies on when
        /// it casts back to this class.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        public class CapacityNameExpr : CapacityExpr
        {
            internal readonly Tuple<Tuple<FParsec.Position, FParsec.Position>, string> item;
            internal CapacityNameExpr(Tuple<Tuple<FParsec.Position, FParsec.Position>, string> item) : base(0)
            {
                this.item = item;
            }
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
            public Tuple<Tuple<FParsec.Position, FParsec.Position>, string> Item
            {
                get { return item; }
            }
        }
        /// <summary>
        /// Case 1, a binary operation, built only through NewCapacityOp with tag 1.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        public class CapacityOp : CapacityExpr
        {
            internal readonly CapacityArithOpRec item;
            internal CapacityOp(CapacityArithOpRec item) : base(1)
            {
                this.item = item;
            }
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
            public CapacityArithOpRec Item
            {
                get { return item; }
            }
        }
        /// <summary>
        /// Case 2. It shares its name with the operator union Ast.CapacityUnaryOp, so code outside
        /// CapacityExpr refers to it as CapacityExpr.CapacityUnaryOp.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        public class CapacityUnaryOp : CapacityExpr
        {
            internal readonly CapacityUnaryOpRec item;
            internal CapacityUnaryOp(CapacityUnaryOpRec item) : base(2)
            {
                this.item = item;
            }
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
            public CapacityUnaryOpRec Item
            {
                get { return item; }
            }
        }
        /// <summary>
        /// Case 3, a long constant with its span, tag 3.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        public class CapacityConst : CapacityExpr
        {
            internal readonly Tuple<Tuple<FParsec.Position, FParsec.Position>, long> item;
            internal CapacityConst(Tuple<Tuple<FParsec.Position, FParsec.Position>, long> item) : base(3)
            {
                this.item = item;
            }
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 3, 0)]
            public Tuple<Tuple<FParsec.Position, FParsec.Position>, long> Item
            {
                get { return item; }
            }
        }
        /// <summary>
        /// Returns a case's payload as object, so the comparison, hash and equality methods can
        /// handle all four cases with one generic call. Any tag other than 1, 2 or 3 falls to the
        /// default branch and is cast to CapacityNameExpr. The tag each case constructor passes
        /// must therefore match its class, or the casts throw.
        /// </summary>
        private static object ItemOf(CapacityExpr e)
        {
            switch (e._tag)
            {
                case 1: return ((CapacityOp)e).item;
                case 2: return ((CapacityUnaryOp)e).item;
                case 3: return ((CapacityConst)e).item;
                default: return ((CapacityNameExpr)e).item;
            }
        }
        /// <summary>
        /// Uses F#'s generic comparer, the same one the records pass down when they compare their
        /// operands.
        /// </summary>
        public int CompareTo(CapacityExpr obj)
        {
            return CompareTo((object)obj, Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer);
        }
        /// <summary>
        /// The cast throws InvalidCastException for a non-null obj of another type.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((CapacityExpr)obj);
        }
        /// <summary>
        /// Orders by tag, then by the payload: span start, span end, then the value (a record
        /// compares its own fields). A null argument sorts below any instance.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            var other = (CapacityExpr)obj;
            if (other == null)
            {
                return 1;
            }
            // Different cases are ordered by tag difference before any payload is read, because
            // payloads of different cases have different types. For example, a CapacityNameExpr
            // (0) compared with a CapacityConst (3) gives -3.
            if (_tag != other._tag)
            {
                return _tag - other._tag;
            }
            // Same-case payloads are compared by their runtime type. Span tuples compare item by
            // item, and a record payload uses its own comparer overload, which recurses into
            // nested expressions.
            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<object>(comp, ItemOf(this), ItemOf(other));
        }
        /// <summary>
        /// The hash is the fixed constant plus the payload hash plus (tag &lt;&lt; 6) + (tag
        /// &gt;&gt; 2). For tag 3 that last term is 192 + 0 = 192, and for tag 0 it is 0. Equal
        /// values must have equal tags, so they also get equal tag terms here.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            return -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<object>(comp, ItemOf(this)) + ((_tag << 6) + (_tag >> 2)));
        }
        public override int GetHashCode()
        {
            return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Returns false for null, for another type, or when the tags differ. Otherwise it compares
        /// the payloads through comp.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            return obj is CapacityExpr other && _tag == other._tag && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<object>(comp, ItemOf(this), ItemOf(other));
        }
        /// <summary>
        /// Uses F# equivalence-relation equality on the payload.
        /// </summary>
        public bool Equals(CapacityExpr obj)
        {
            // The tag check comes first, so payloads of different types from ItemOf are never
            // compared with each other.
            return obj != null && _tag == obj._tag && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<object>(ItemOf(this), ItemOf(obj));
        }
        /// <summary>
        /// Null and non-CapacityExpr arguments give false without calling the typed overload.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is CapacityExpr other && Equals(other);
        }
    }
}
