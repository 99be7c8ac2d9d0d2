/*
 * Defines small immutable syntax-tree values: Direction, a two-valued tag for whether a for loop
 * counts up or down, and three record types whose fields each pair a value with two FParsec
 * Position values. Every type implements typed, untyped and structural equality, ordering and
 * hashing, so values can be compared, hashed and sorted field by field. Where a structural
 * comparer is passed in, the records pass it down to each field. Records order their fields
 * lexicographically in declared order, while their hashes fold the fields in reverse order.
 * ToString on each type goes through F# %+A structured formatting.
 */
using System;
using System.Collections;
using FParsec;
using Microsoft.FSharp.Core;
using HashCompare = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare;

    public static partial class Ast
    {
        /// <summary>
        /// Whether a for loop counts up or down.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed partial class Direction : IEquatable<Direction>, IStructuralEquatable, IComparable<Direction>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The only state: 0 means Upto and 1 means Downto, and equality, ordering and hashing
            /// all read just this number.
            /// </summary>
            internal readonly int _tag;

            /// <summary>
            /// Cached instances, so every read of Upto or Downto returns the same object rather
            /// than a new one.
            /// </summary>
            internal static readonly Direction _unique_Upto = new Direction(0);

            internal static readonly Direction _unique_Downto = new Direction(1);

            internal Direction(int _tag)
            {
                this._tag = _tag;
            }

            public static Direction Upto
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                get { return _unique_Upto; }
            }

            public static Direction Downto
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
                get { return _unique_Downto; }
            }

            public bool IsUpto
            {
                get { return _tag == 0; }
            }

            public bool IsDownto
            {
                get { return _tag == 1; }
            }

            /// <summary>
            /// Exposes the raw 0 or 1 value, which matches the IsUpto and IsDownto checks.
            /// </summary>
            public int Tag
            {
                get { return _tag; }
            }

            /// <summary>
            /// F# structured printing shows the case name, so the text names the direction rather
            /// than the tag number.
            /// </summary>
            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<Direction, string>, Unit, string, string, Direction>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Orders by tag difference: Upto.CompareTo(Downto) gives 0 - 1 = -1, so Upto sorts
            /// before Downto, and any instance compared with null yields 1.
            /// </summary>
            public int CompareTo(Direction obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                return _tag - obj._tag;
            }

            /// <summary>
            /// The cast throws InvalidCastException for a non-Direction argument, while null passes
            /// the cast and reaches the null branch, returning 1.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((Direction)obj);
            }

            /// <summary>
            /// The comparer is ignored because the tag alone decides the order.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                return CompareTo((Direction)obj);
            }

            /// <summary>
            /// The hash is the tag itself, 0 or 1, which agrees with Equals, since Equals also
            /// compares only tags.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                return _tag;
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                // The as cast yields null for null or for any other type, so such arguments give
                // false instead of throwing.
                Direction other = obj as Direction;
                return other != null && _tag == other._tag;
            }

            public bool Equals(Direction obj)
            {
                return obj != null && _tag == obj._tag;
            }

            /// <summary>
            /// Delegates to the typed overload after the type test, so all three Equals overloads
            /// agree for Direction arguments.
            /// </summary>
            public override bool Equals(object obj)
            {
                Direction other = obj as Direction;
                return other != null && Equals(other);
            }
        }

        /// <summary>
        /// Holds a binary operation: a left and a right Expr with a BinaryOps value between them,
        /// each paired with two Position values.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class BinaryOpRec : IEquatable<BinaryOpRec>, IStructuralEquatable, IComparable<BinaryOpRec>, IComparable, IStructuralComparable
        {
            public BinaryOpRec(Tuple<Tuple<Position, Position>, Expr> left, Tuple<Tuple<Position, Position>, BinaryOps> op, Tuple<Tuple<Position, Position>, Expr> right)
            {
                this.left = left;
                this.op = op;
                this.right = right;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public Tuple<Tuple<Position, Position>, Expr> left { get; }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public Tuple<Tuple<Position, Position>, BinaryOps> op { get; }

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public Tuple<Tuple<Position, Position>, Expr> right { get; }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<BinaryOpRec, string>, Unit, string, string, BinaryOpRec>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Compares lexicographically. For example, with equal left fields but different op
            /// fields, the op result is returned and right is never examined. A null other returns
            /// 1, so a non-null record sorts after null.
            /// </summary>
            private int CompareWith(BinaryOpRec obj, IComparer comp)
            {
                if (obj == null)
                {
                    return 1;
                }
                int result = HashCompare.GenericComparisonWithComparerIntrinsic(comp, left, obj.left);
                if (result != 0)
                {
                    return result;
                }
                result = HashCompare.GenericComparisonWithComparerIntrinsic(comp, op, obj.op);
                if (result != 0)
                {
                    return result;
                }
                return HashCompare.GenericComparisonWithComparerIntrinsic(comp, right, obj.right);
            }

            /// <summary>
            /// Uses the F# generic comparer, so the nested tuples, positions and expressions are
            /// compared structurally.
            /// </summary>
            public int CompareTo(BinaryOpRec obj)
            {
                return CompareWith(obj, LanguagePrimitives.GenericComparer);
            }

            public int CompareTo(object obj)
            {
                return CompareTo((BinaryOpRec)obj);
            }

            /// <summary>
            /// Passes the caller's comparer down to every field, unlike the typed overload. A
            /// non-BinaryOpRec argument makes the cast throw.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                return CompareWith((BinaryOpRec)obj, comp);
            }

            /// <summary>
            /// Folds the fields in the order right, op, left. Each step adds the constant
            /// -1640531527, the field's hash, and the running hash shifted left by 6 plus shifted
            /// right by 2. Starting from 0, the first step gives -1640531527 + h(right). Reordering
            /// these lines changes every result.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                hash = -1640531527 + (HashCompare.GenericHashWithComparerIntrinsic(comp, right) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (HashCompare.GenericHashWithComparerIntrinsic(comp, op) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (HashCompare.GenericHashWithComparerIntrinsic(comp, left) + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Threads comp into each field and stops at the first mismatch, checking left, then
            /// op, then right.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                BinaryOpRec other = obj as BinaryOpRec;
                return other != null
                    && HashCompare.GenericEqualityWithComparerIntrinsic(comp, left, other.left)
                    && HashCompare.GenericEqualityWithComparerIntrinsic(comp, op, other.op)
                    && HashCompare.GenericEqualityWithComparerIntrinsic(comp, right, other.right);
            }

            /// <summary>
            /// Uses the library's equivalence-relation equality for each field, with no outer
            /// comparer, so nested values are compared structurally.
            /// </summary>
            public bool Equals(BinaryOpRec obj)
            {
                return obj != null
                    && HashCompare.GenericEqualityERIntrinsic(left, obj.left)
                    && HashCompare.GenericEqualityERIntrinsic(op, obj.op)
                    && HashCompare.GenericEqualityERIntrinsic(right, obj.right);
            }

            public override bool Equals(object obj)
            {
                BinaryOpRec other = obj as BinaryOpRec;
                return other != null && Equals(other);
            }
        }

        /// <summary>
        /// Holds a conditional: a condition expression, a trueBranch and a falseBranch, each paired
        /// with two Position values.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class IfElseRec : IEquatable<IfElseRec>, IStructuralEquatable, IComparable<IfElseRec>, IComparable, IStructuralComparable
        {
            public IfElseRec(Tuple<Tuple<Position, Position>, Expr> condition, Tuple<Tuple<Position, Position>, Expr> trueBranch, Tuple<Tuple<Position, Position>, Expr> falseBranch)
            {
                this.condition = condition;
                this.trueBranch = trueBranch;
                this.falseBranch = falseBranch;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public Tuple<Tuple<Position, Position>, Expr> condition { get; }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public Tuple<Tuple<Position, Position>, Expr> trueBranch { get; }

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public Tuple<Tuple<Position, Position>, Expr> falseBranch { get; }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<IfElseRec, string>, Unit, string, string, IfElseRec>("%+A")).Invoke(this);
            }

            /// <summary>
            /// The condition decides first, then trueBranch, then falseBranch. A null other returns
            /// 1.
            /// </summary>
            private int CompareWith(IfElseRec obj, IComparer comp)
            {
                if (obj == null)
                {
                    return 1;
                }
                int result = HashCompare.GenericComparisonWithComparerIntrinsic(comp, condition, obj.condition);
                if (result != 0)
                {
                    return result;
                }
                result = HashCompare.GenericComparisonWithComparerIntrinsic(comp, trueBranch, obj.trueBranch);
                if (result != 0)
                {
                    return result;
                }
                return HashCompare.GenericComparisonWithComparerIntrinsic(comp, falseBranch, obj.falseBranch);
            }

            public int CompareTo(IfElseRec obj)
            {
                return CompareWith(obj, LanguagePrimitives.GenericComparer);
            }

            public int CompareTo(object obj)
            {
                return CompareTo((IfElseRec)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                // The caller's comparer reaches every field. The cast throws for an argument of
                // another type.
                return CompareWith((IfElseRec)obj, comp);
            }

            /// <summary>
            /// Uses the same reverse-order fold as BinaryOpRec, starting with falseBranch and
            /// ending with condition, so the condition's hash is mixed in last.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                hash = -1640531527 + (HashCompare.GenericHashWithComparerIntrinsic(comp, falseBranch) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (HashCompare.GenericHashWithComparerIntrinsic(comp, trueBranch) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (HashCompare.GenericHashWithComparerIntrinsic(comp, condition) + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                IfElseRec other = obj as IfElseRec;
                // Returns false for null or a foreign type. Otherwise it compares condition,
                // trueBranch and falseBranch in that order with comp.
                return other != null
                    && HashCompare.GenericEqualityWithComparerIntrinsic(comp, condition, other.condition)
                    && HashCompare.GenericEqualityWithComparerIntrinsic(comp, trueBranch, other.trueBranch)
                    && HashCompare.GenericEqualityWithComparerIntrinsic(comp, falseBranch, other.falseBranch);
            }

            public bool Equals(IfElseRec obj)
            {
                // Uses equivalence-relation equality on each field with no outer comparer,
                // short-circuiting on the first unequal field.
                return obj != null
                    && HashCompare.GenericEqualityERIntrinsic(condition, obj.condition)
                    && HashCompare.GenericEqualityERIntrinsic(trueBranch, obj.trueBranch)
                    && HashCompare.GenericEqualityERIntrinsic(falseBranch, obj.falseBranch);
            }

            public override bool Equals(object obj)
            {
                IfElseRec other = obj as IfElseRec;
                return other != null && Equals(other);
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed partial class LetRec : IEquatable<LetRec>, IStructuralEquatable, IComparable<LetRec>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Here left holds a Pattern rather than an Expr, and right holds an Expr. Each is
            /// paired with two Position values.
            /// </summary>
            public LetRec(Tuple<Tuple<Position, Position>, Pattern> left, Tuple<Tuple<Position, Position>, Expr> right)
            {
                this.left = left;
                this.right = right;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public Tuple<Tuple<Position, Position>, Pattern> left { get; }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public Tuple<Tuple<Position, Position>, Expr> right { get; }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<LetRec, string>, Unit, string, string, LetRec>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Compares inline with the generic comparer instead of a shared helper. The order is
            /// left, then right, and a null obj returns 1.
            /// </summary>
            public int CompareTo(LetRec obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                IComparer comp = LanguagePrimitives.GenericComparer;
                int result = HashCompare.GenericComparisonWithComparerIntrinsic(comp, left, obj.left);
                if (result != 0)
                {
                    return result;
                }
                return HashCompare.GenericComparisonWithComparerIntrinsic(comp, right, obj.right);
            }

            public int CompareTo(object obj)
            {
                return CompareTo((LetRec)obj);
            }

            /// <summary>
            /// Follows the same steps as CompareTo(LetRec) but with the caller's comparer. The cast
            /// throws for a non-LetRec, while null reaches the branch that returns 1.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                LetRec other = (LetRec)obj;
                if (other == null)
                {
                    return 1;
                }
                int result = HashCompare.GenericComparisonWithComparerIntrinsic(comp, left, other.left);
                if (result != 0)
                {
                    return result;
                }
                return HashCompare.GenericComparisonWithComparerIntrinsic(comp, right, other.right);
            }

            /// <summary>
            /// A two-step fold, right first and then left. After the right step, hash is a =
            /// -1640531527 + h(right). The final value is -1640531527 + h(left) + (a &lt;&lt; 6) +
            /// (a &gt;&gt; 2), where &gt;&gt; keeps the sign of a negative a.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                hash = -1640531527 + (HashCompare.GenericHashWithComparerIntrinsic(comp, right) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (HashCompare.GenericHashWithComparerIntrinsic(comp, left) + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                LetRec other = obj as LetRec;
                // Checks left before right with the supplied comparer and returns false for null
                // or another type.
                return other != null
                    && HashCompare.GenericEqualityWithComparerIntrinsic(comp, left, other.left)
                    && HashCompare.GenericEqualityWithComparerIntrinsic(comp, right, other.right);
            }

            public bool Equals(LetRec obj)
            {
                return obj != null
                    && HashCompare.GenericEqualityERIntrinsic(left, obj.left)
                    && HashCompare.GenericEqualityERIntrinsic(right, obj.right);
            }

            /// <summary>
            /// Routes through the typed Equals after the type test, so object and typed equality
            /// give the same answer.
            /// </summary>
            public override bool Equals(object obj)
            {
                LetRec other = obj as LetRec;
                return other != null && Equals(other);
            }
        }
    }
