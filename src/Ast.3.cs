/*
 * Defines four record types for syntax-tree nodes whose fields each pair a value with a
 * start-and-end FParsec position span, and gives them structural ordering, equality and hashing.
 * ForLoopRec compares its first four fields inline and passes its last two to a shared static
 * helper. The other three records delegate all comparison, hashing and equality to static methods
 * on Ast, which run through three generic field-pair helpers. Spans take part in every check, so
 * two nodes with identical content at different source positions are unequal and sort by position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using FParsec;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

public static partial class Ast
{
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed partial class ForLoopRec : IEquatable<ForLoopRec>, IStructuralEquatable, IComparable<ForLoopRec>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Optional spanned type expression, exposed as typ. It is ordered, equated and hashed as a
    /// whole option by the generic comparer, not span and value separately.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly FSharpOption<Tuple<Tuple<FParsec.Position, FParsec.Position>, TyExpr>> aus;

    /// <summary>
    /// Loop variable name with its span, exposed as varName. Ordering of the text is ordinal, so
    /// culture plays no part; for example "I" sorts before "i".
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly Tuple<Tuple<FParsec.Position, FParsec.Position>, string> aut;

    /// <summary>
    /// Spanned start expression, third in both the compare and the equality order.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> auu;

    /// <summary>
    /// Spanned direction value, compared through Direction's own structural comparison once the
    /// spans tie.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Direction> auv;

    /// <summary>
    /// Spanned end expression. It is compared and equated as a whole tuple by CompareForLoopRecRest
    /// and EqualsForLoopRecRest.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> auw;

    /// <summary>
    /// Spanned body expression. It is last in compare order but first to be folded into the hash.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> aux;

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public FSharpOption<Tuple<Tuple<FParsec.Position, FParsec.Position>, TyExpr>> typ { get { return this.aus; } }

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public Tuple<Tuple<FParsec.Position, FParsec.Position>, string> varName { get { return this.aut; } }

    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> start { get { return this.auu; } }

    [CompilationMapping(SourceConstructFlags.Field, 3)]
    public Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Direction> direction { get { return this.auv; } }

    [CompilationMapping(SourceConstructFlags.Field, 4)]
    public Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> end { get { return this.auw; } }

    [CompilationMapping(SourceConstructFlags.Field, 5)]
    public Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> body { get { return this.aux; } }

    /// <summary>
    /// Stores each argument as given, with no checks. Comparison, equality and hashing read Item1
    /// and Item2 of the five spanned tuples directly, so those arguments must not be null.
    /// </summary>
    public ForLoopRec(FSharpOption<Tuple<Tuple<FParsec.Position, FParsec.Position>, TyExpr>> typ, Tuple<Tuple<FParsec.Position, FParsec.Position>, string> varName, Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> start, Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Direction> direction, Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> end, Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> body)
    {
      this.aus = typ;
      this.aut = varName;
      this.auu = start;
      this.auv = direction;
      this.auw = end;
      this.aux = body;
    }

    public override string ToString()
    {
      // Renders with the F# "%+A" structured format, which prints every field, including the
      // nested spans and expressions.
      return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<ForLoopRec, string>, Unit, string, string, ForLoopRec>("%+A")).Invoke(this);
    }

    public int CompareTo(ForLoopRec obj)
    {
      // Routes through the IStructuralComparable overload with the library's generic comparer, so
      // both entry points share one field order.
      return this.CompareTo((object)obj, LanguagePrimitives.GenericComparer);
    }

    public int CompareTo(object obj)
    {
      // A non-ForLoopRec argument throws InvalidCastException. Null passes the cast and ends up
      // returning 1.
      return this.CompareTo((ForLoopRec)obj);
    }

    /// <summary>
    /// Orders spans by start position and looks at end position only on a tie, so a span that
    /// starts earlier always sorts first, wherever it ends.
    /// </summary>
    private static int CompareSpan(IComparer comp, Tuple<FParsec.Position, FParsec.Position> left, Tuple<FParsec.Position, FParsec.Position> right)
    {
      int num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FParsec.Position>(comp, left.Item1, right.Item1);
      if (num != 0)
      {
        return num;
      }
      return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FParsec.Position>(comp, left.Item2, right.Item2);
    }

    /// <summary>
    /// True only when both start and end positions match under the given comparer. The end is not
    /// examined once the starts differ.
    /// </summary>
    private static bool SpanEquals(IEqualityComparer comp, Tuple<FParsec.Position, FParsec.Position> left, Tuple<FParsec.Position, FParsec.Position> right)
    {
      return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FParsec.Position>(comp, left.Item1, right.Item1)
        && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FParsec.Position>(comp, left.Item2, right.Item2);
    }

    /// <summary>
    /// Combines the position hashes as start*33 XOR end. For example, start hash 2 and end hash 5
    /// give 66 ^ 5 = 71.
    /// </summary>
    private static int HashSpan(IEqualityComparer comp, Tuple<FParsec.Position, FParsec.Position> span)
    {
      int num = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FParsec.Position>(comp, span.Item1);
      return ((num << 5) + num) ^ LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FParsec.Position>(comp, span.Item2);
    }

    /// <summary>
    /// Compares typ, varName, start and direction here, then end and body through
    /// CompareForLoopRecRest. The first nonzero result decides the order. Each spanned field
    /// compares its span before its value.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      // Any type other than ForLoopRec throws InvalidCastException here. A null argument falls
      // through to the final branches.
      ForLoopRec forLoopRec = (ForLoopRec)obj;
      if (this != null)
      {
        if (forLoopRec != null)
        {
          int num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<Tuple<Tuple<FParsec.Position, FParsec.Position>, TyExpr>>>(comp, this.aus, forLoopRec.aus);
          // Only a tie moves on to the next field. Either sign is returned unchanged.
          if (num < 0)
          {
            return num;
          }
          if (num > 0)
          {
            return num;
          }
          Tuple<Tuple<FParsec.Position, FParsec.Position>, string> tuple = this.aut;
          Tuple<Tuple<FParsec.Position, FParsec.Position>, string> tuple2 = forLoopRec.aut;
          num = ForLoopRec.CompareSpan(comp, tuple.Item1, tuple2.Item1);
          if (num == 0)
          {
            // The ordinal name comparison runs only when the name spans are identical.
            num = string.CompareOrdinal(tuple.Item2, tuple2.Item2);
          }
          if (num < 0)
          {
            return num;
          }
          if (num > 0)
          {
            return num;
          }
          Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> tuple3 = this.auu;
          Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> tuple4 = forLoopRec.auu;
          num = ForLoopRec.CompareSpan(comp, tuple3.Item1, tuple4.Item1);
          if (num == 0)
          {
            // Expression ordering uses Expr's own structural comparison with the same comparer
            // passed down.
            num = tuple3.Item2.CompareTo((object)tuple4.Item2, comp);
          }
          if (num < 0)
          {
            return num;
          }
          if (num > 0)
          {
            return num;
          }
          Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Direction> tuple5 = this.auv;
          Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Direction> tuple6 = forLoopRec.auv;
          num = ForLoopRec.CompareSpan(comp, tuple5.Item1, tuple6.Item1);
          if (num == 0)
          {
            num = tuple5.Item2.CompareTo((object)tuple6.Item2, comp);
          }
          if (num < 0)
          {
            return num;
          }
          if (num > 0)
          {
            return num;
          }
          // End and body are compared as whole tuples, each span then value, by the shared pair
          // helper.
          return Ast.CompareForLoopRecRest(comp, this, forLoopRec, null);
        }
        // A null right-hand side makes this instance sort after it.
        return 1;
      }
      if (forLoopRec != null)
      {
        return -1;
      }
      return 0;
    }

    /// <summary>
    /// Folds the fields from body back to typ. Each step adds the constant -1640531527 to the field
    /// hash plus the running value shifted left 6 and right 2. The same parts feed Equals(object,
    /// comp), so records equal under a comparer hash alike under it.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      if (this != null)
      {
        int num = 0;
        Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> tuple = this.aux;
        int span = ForLoopRec.HashSpan(comp, tuple.Item1);
        // With num starting at 0 the shift terms vanish. For example, span hash 2 and body hash 5
        // give (66 ^ 5) = 71, so num = -1640531527 + 71 = -1640531456. Later sums can overflow,
        // and in C#'s default unchecked context they wrap.
        num = -1640531527 + ((((span << 5) + span) ^ tuple.Item2.GetHashCode(comp)) + ((num << 6) + (num >> 2)));
        tuple = this.auw;
        span = ForLoopRec.HashSpan(comp, tuple.Item1);
        num = -1640531527 + ((((span << 5) + span) ^ tuple.Item2.GetHashCode(comp)) + ((num << 6) + (num >> 2)));
        Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Direction> tuple2 = this.auv;
        span = ForLoopRec.HashSpan(comp, tuple2.Item1);
        num = -1640531527 + ((((span << 5) + span) ^ tuple2.Item2.GetHashCode(comp)) + ((num << 6) + (num >> 2)));
        tuple = this.auu;
        span = ForLoopRec.HashSpan(comp, tuple.Item1);
        num = -1640531527 + ((((span << 5) + span) ^ tuple.Item2.GetHashCode(comp)) + ((num << 6) + (num >> 2)));
        Tuple<Tuple<FParsec.Position, FParsec.Position>, string> tuple3 = this.aut;
        span = ForLoopRec.HashSpan(comp, tuple3.Item1);
        // A null name hashes as 0 rather than throwing. The string hash is not comparer-based,
        // matching the plain string.Equals used for equality.
        int textHash = (tuple3.Item2 != null) ? tuple3.Item2.GetHashCode() : 0;
        num = -1640531527 + ((((span << 5) + span) ^ textHash) + ((num << 6) + (num >> 2)));
        // The optional type is folded last, hashed as one value by the generic hasher.
        return -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<Tuple<Tuple<FParsec.Position, FParsec.Position>, TyExpr>>>(comp, this.aus) + ((num << 6) + (num >> 2)));
      }
      return 0;
    }

    public override int GetHashCode()
    {
      // Hashes with the library's generic equality comparer, which is what dictionaries and sets
      // keyed on this record end up using.
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Checks fields in the same order as comparison and stops at the first mismatch. A null or
    /// non-ForLoopRec obj gives false.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp)
    {
      if (this != null)
      {
        ForLoopRec forLoopRec = obj as ForLoopRec;
        if (forLoopRec != null)
        {
          if (!LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<Tuple<Tuple<FParsec.Position, FParsec.Position>, TyExpr>>>(comp, this.aus, forLoopRec.aus))
          {
            return false;
          }
          Tuple<Tuple<FParsec.Position, FParsec.Position>, string> tuple = this.aut;
          Tuple<Tuple<FParsec.Position, FParsec.Position>, string> tuple2 = forLoopRec.aut;
          // A span mismatch fails before the names are looked at. string.Equals here is ordinal,
          // consistent with the ordinal ordering.
          if (!(ForLoopRec.SpanEquals(comp, tuple.Item1, tuple2.Item1) && string.Equals(tuple.Item2, tuple2.Item2)))
          {
            return false;
          }
          Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> tuple3 = this.auu;
          Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> tuple4 = forLoopRec.auu;
          if (!(ForLoopRec.SpanEquals(comp, tuple3.Item1, tuple4.Item1) && tuple3.Item2.Equals((object)tuple4.Item2, comp)))
          {
            return false;
          }
          Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Direction> tuple5 = this.auv;
          Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Direction> tuple6 = forLoopRec.auv;
          if (!(ForLoopRec.SpanEquals(comp, tuple5.Item1, tuple6.Item1) && tuple5.Item2.Equals((object)tuple6.Item2, comp)))
          {
            return false;
          }
          // End and body are equated as whole tuples by the shared pair helper, under the same
          // comparer.
          return Ast.EqualsForLoopRecRest(this, forLoopRec, comp, null);
        }
        return false;
      }
      return obj == null;
    }

    /// <summary>
    /// Compares each whole field, spans included, with the library's ER generic equality rather
    /// than a caller's comparer. A null obj gives false.
    /// </summary>
    public bool Equals(ForLoopRec obj)
    {
      if (this != null)
      {
        if (obj != null)
        {
          if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<Tuple<Tuple<FParsec.Position, FParsec.Position>, TyExpr>>>(this.aus, obj.aus))
          {
            if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<Tuple<FParsec.Position, FParsec.Position>, string>>(this.aut, obj.aut))
            {
              if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr>>(this.auu, obj.auu))
              {
                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Direction>>(this.auv, obj.auv))
                {
                  if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr>>(this.auw, obj.auw))
                  {
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr>>(this.aux, obj.aux);
                  }
                  return false;
                }
                return false;
              }
              return false;
            }
            return false;
          }
          return false;
        }
        return false;
      }
      return obj == null;
    }

    public override bool Equals(object obj)
    {
      // Null and any other type are unequal. A ForLoopRec defers to the typed overload.
      ForLoopRec forLoopRec = obj as ForLoopRec;
      if (forLoopRec != null)
      {
        return this.Equals(forLoopRec);
      }
      return false;
    }
  }

  /// <summary>
  /// Record holding a spanned condition and a spanned body. Ordering, hashing and structural
  /// equality all go through Ast's WhileLoopRec helpers, with condition before body.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class WhileLoopRec : IEquatable<WhileLoopRec>, IStructuralEquatable, IComparable<WhileLoopRec>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Assigned in the constructor and exposed as condition. It decides the order unless the two
    /// conditions tie entirely.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> conditionField;

    /// <summary>
    /// Consulted in comparison only when the conditions tie, and folded into the hash before the
    /// condition.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> bodyField;

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> condition
    {
      get
      {
        return this.conditionField;
      }
    }

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> body
    {
      get
      {
        return this.bodyField;
      }
    }

    public WhileLoopRec(Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> condition, Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> body)
    {
      this.conditionField = condition;
      this.bodyField = body;
    }

    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<WhileLoopRec, string>, Unit, string, string, WhileLoopRec>("%+A")).Invoke(this);
    }

    public int CompareTo(WhileLoopRec obj)
    {
      // A null argument returns 1. Otherwise it delegates to CompareWhileLoopRec, which uses the
      // library's generic comparer.
      if (this != null)
      {
        if (obj != null)
        {
          return Ast.CompareWhileLoopRec(this, obj, null);
        }
        return 1;
      }
      if (obj != null)
      {
        return -1;
      }
      return 0;
    }

    public int CompareTo(object obj)
    {
      // Throws InvalidCastException for any other type, including DoWhileLoopRec with identical
      // fields.
      return this.CompareTo((WhileLoopRec)obj);
    }

    /// <summary>
    /// Same null handling as the typed overload, but passes the caller's comparer through to
    /// CompareWhileLoopRecWith.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      WhileLoopRec whileLoopRec = (WhileLoopRec)obj;
      if (this != null)
      {
        if (whileLoopRec != null)
        {
          return Ast.CompareWhileLoopRecWith(comp, this, whileLoopRec, null);
        }
        return 1;
      }
      if (whileLoopRec != null)
      {
        return -1;
      }
      return 0;
    }

    public int GetHashCode(IEqualityComparer comp)
    {
      if (this != null)
      {
        // HashWhileLoopRec hashes body first, then condition, through HashFieldPair.
        return Ast.HashWhileLoopRec(comp, this, null);
      }
      return 0;
    }

    public override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    public bool Equals(object obj, IEqualityComparer comp)
    {
      if (this != null)
      {
        WhileLoopRec whileLoopRec = obj as WhileLoopRec;
        if (whileLoopRec != null)
        {
          // Delegates to EqualsWhileLoopRec, which skips the body check when the conditions
          // differ.
          return Ast.EqualsWhileLoopRec(this, whileLoopRec, comp, null);
        }
        return false;
      }
      return obj == null;
    }

    public bool Equals(WhileLoopRec obj)
    {
      if (this != null)
      {
        if (obj != null)
        {
          // Both whole fields, spans included, must match under ER generic equality. A different
          // condition span alone makes two records unequal.
          if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr>>(this.conditionField, obj.conditionField))
          {
            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr>>(this.bodyField, obj.bodyField);
          }
          return false;
        }
        return false;
      }
      return obj == null;
    }

    public override bool Equals(object obj)
    {
      WhileLoopRec whileLoopRec = obj as WhileLoopRec;
      if (whileLoopRec != null)
      {
        return this.Equals(whileLoopRec);
      }
      return false;
    }
  }

  /// <summary>
  /// Same two-field shape and delegation as WhileLoopRec, but a separate type. Equals(object)
  /// requires this exact type, so it never equals a WhileLoopRec holding the same tuples.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class DoWhileLoopRec : IEquatable<DoWhileLoopRec>, IStructuralEquatable, IComparable<DoWhileLoopRec>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Assigned in the constructor, exposed as condition, and compared before the body.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> conditionField;

    /// <summary>
    /// Consulted in ordering only on a condition tie. It is hashed first.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> bodyField;

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> condition
    {
      get
      {
        return this.conditionField;
      }
    }

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> body
    {
      get
      {
        return this.bodyField;
      }
    }

    public DoWhileLoopRec(Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> condition, Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> body)
    {
      this.conditionField = condition;
      this.bodyField = body;
    }

    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<DoWhileLoopRec, string>, Unit, string, string, DoWhileLoopRec>("%+A")).Invoke(this);
    }

    public int CompareTo(DoWhileLoopRec obj)
    {
      if (this != null)
      {
        if (obj != null)
        {
          // Delegates with the library's generic comparer. A null argument returned 1 above.
          return Ast.CompareDoWhileLoopRec(this, obj, null);
        }
        return 1;
      }
      if (obj != null)
      {
        return -1;
      }
      return 0;
    }

    public int CompareTo(object obj)
    {
      return this.CompareTo((DoWhileLoopRec)obj);
    }

    public int CompareTo(object obj, IComparer comp)
    {
      DoWhileLoopRec doWhileLoopRec = (DoWhileLoopRec)obj;
      if (this != null)
      {
        if (doWhileLoopRec != null)
        {
          // A non-null argument goes to CompareDoWhileLoopRecWith with the caller's comparer. The
          // cast above rejects other types.
          return Ast.CompareDoWhileLoopRecWith(comp, this, doWhileLoopRec, null);
        }
        return 1;
      }
      if (doWhileLoopRec != null)
      {
        return -1;
      }
      return 0;
    }

    public int GetHashCode(IEqualityComparer comp)
    {
      if (this != null)
      {
        // HashDoWhileLoopRec folds body then condition, exactly as the while-loop record does, so
        // equal tuples in both types hash alike.
        return Ast.HashDoWhileLoopRec(comp, this, null);
      }
      return 0;
    }

    public override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    public bool Equals(object obj, IEqualityComparer comp)
    {
      if (this != null)
      {
        DoWhileLoopRec doWhileLoopRec = obj as DoWhileLoopRec;
        if (doWhileLoopRec != null)
        {
          return Ast.EqualsDoWhileLoopRec(this, doWhileLoopRec, comp, null);
        }
        return false;
      }
      return obj == null;
    }

    public bool Equals(DoWhileLoopRec obj)
    {
      if (this != null)
      {
        if (obj != null)
        {
          // Exact ER equality on both whole fields. The body is compared only when the conditions
          // match.
          if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr>>(this.conditionField, obj.conditionField))
          {
            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr>>(this.bodyField, obj.bodyField);
          }
          return false;
        }
        return false;
      }
      return obj == null;
    }

    public override bool Equals(object obj)
    {
      DoWhileLoopRec doWhileLoopRec = obj as DoWhileLoopRec;
      if (doWhileLoopRec != null)
      {
        return this.Equals(doWhileLoopRec);
      }
      return false;
    }
  }

  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed partial class CaseRec : IEquatable<CaseRec>, IStructuralEquatable, IComparable<CaseRec>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Spanned expression exposed as on. It is ordered and equated before the clauses.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> onField;

    /// <summary>
    /// One span for the whole clause list, then an F# list of pairs of spanned pattern and spanned
    /// expression. The list compares element by element, so clause order matters. With equal spans,
    /// an empty list sorts before any non-empty one.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal Tuple<Tuple<FParsec.Position, FParsec.Position>, FSharpList<Tuple<Tuple<Tuple<FParsec.Position, FParsec.Position>, Pattern>, Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr>>>> clausesField;

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> on
    {
      get
      {
        return this.onField;
      }
    }

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public Tuple<Tuple<FParsec.Position, FParsec.Position>, FSharpList<Tuple<Tuple<Tuple<FParsec.Position, FParsec.Position>, Pattern>, Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr>>>> clauses
    {
      get
      {
        return this.clausesField;
      }
    }

    public CaseRec(Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr> on, Tuple<Tuple<FParsec.Position, FParsec.Position>, FSharpList<Tuple<Tuple<Tuple<FParsec.Position, FParsec.Position>, Pattern>, Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr>>>> clauses)
    {
      this.onField = on;
      this.clausesField = clauses;
    }

    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<CaseRec, string>, Unit, string, string, CaseRec>("%+A")).Invoke(this);
    }

    public int CompareTo(CaseRec obj)
    {
      if (this != null)
      {
        if (obj != null)
        {
          // A null argument returned 1 above. Otherwise the generic comparer walks on, then
          // clauses.
          return Ast.CompareCaseRec(this, obj, null);
        }
        return 1;
      }
      if (obj != null)
      {
        return -1;
      }
      return 0;
    }

    public int CompareTo(object obj)
    {
      return this.CompareTo((CaseRec)obj);
    }

    public int CompareTo(object obj, IComparer comp)
    {
      CaseRec caseRec = (CaseRec)obj;
      if (this != null)
      {
        if (caseRec != null)
        {
          // Passes the caller's comparer down, so clause patterns and expressions are compared
          // with it too.
          return Ast.CompareCaseRecWith(comp, this, caseRec, null);
        }
        return 1;
      }
      if (caseRec != null)
      {
        return -1;
      }
      return 0;
    }

    public int GetHashCode(IEqualityComparer comp)
    {
      if (this != null)
      {
        // HashCaseRec hashes the clause tuple first, then the on tuple.
        return Ast.HashCaseRec(comp, this, null);
      }
      return 0;
    }

    public override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    public bool Equals(object obj, IEqualityComparer comp)
    {
      if (this != null)
      {
        CaseRec caseRec = obj as CaseRec;
        if (caseRec != null)
        {
          // Delegates to EqualsCaseRec, which skips the clause list when the on fields differ.
          return Ast.EqualsCaseRec(this, caseRec, comp, null);
        }
        return false;
      }
      return obj == null;
    }

    public bool Equals(CaseRec obj)
    {
      // A null obj gives false. Otherwise both whole fields must match under ER equality, the
      // clause list element by element.
      return obj != null
        && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr>>(this.onField, obj.onField)
        && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<Tuple<FParsec.Position, FParsec.Position>, FSharpList<Tuple<Tuple<Tuple<FParsec.Position, FParsec.Position>, Pattern>, Tuple<Tuple<FParsec.Position, FParsec.Position>, Ast.Expr>>>>>(this.clausesField, obj.clausesField);
    }

    public override bool Equals(object obj)
    {
      // Null and other types are unequal. A CaseRec defers to the typed overload.
      CaseRec caseRec = obj as CaseRec;
      return caseRec != null && this.Equals(caseRec);
    }
  }

  // Two-field records order, hash and equate field by field, each spanned field as a whole: span,
  // then value. The hash folds the fields in reverse order, as the other records do.
  private static int CompareFieldPair(IComparer comp, object first1, object first2, object second1, object second2)
  {
    // Each argument is a whole spanned tuple, so the generic comparer orders by span first and
    // only then by value. The second pair is consulted only on a tie.
    int num = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<object>(comp, first1, first2);
    return num != 0 ? num : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<object>(comp, second1, second2);
  }

  private static int HashFieldPair(IEqualityComparer comp, object first, object second)
  {
    // With C = -1640531527: num = C + hash(second), then the result is C + hash(first) + (num <<
    // 6) + (num >> 2). This is the same step ForLoopRec uses, starting from zero. The right shift
    // is arithmetic, so the sign is preserved.
    int num = -1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<object>(comp, second);
    return -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<object>(comp, first) + ((num << 6) + (num >> 2)));
  }

  private static bool EqualsFieldPair(IEqualityComparer comp, object first1, object first2, object second1, object second2)
  {
    // Short-circuits: the second pair is never compared when the first pair differs.
    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<object>(comp, first1, first2)
      && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<object>(comp, second1, second2);
  }

  internal static int CompareForLoopRecRest(IComparer comp, ForLoopRec a, ForLoopRec b, Unit unitVar)
  {
    // Finishes ForLoopRec ordering with end, then body. Callers pass null for the Unit argument.
    return CompareFieldPair(comp, a.auw, b.auw, a.aux, b.aux);
  }

  internal static bool EqualsForLoopRecRest(ForLoopRec a, ForLoopRec b, IEqualityComparer comp, Unit unitVar)
  {
    // Finishes ForLoopRec equality with end, then body, under the comparer ForLoopRec received.
    return EqualsFieldPair(comp, a.auw, b.auw, a.aux, b.aux);
  }

  internal static int CompareWhileLoopRec(WhileLoopRec a, WhileLoopRec b, Unit unitVar)
  {
    // Default ordering for WhileLoopRec. The comparer-taking variant does the work.
    return CompareWhileLoopRecWith(LanguagePrimitives.GenericComparer, a, b, unitVar);
  }

  internal static int CompareWhileLoopRecWith(IComparer comp, WhileLoopRec a, WhileLoopRec b, Unit unitVar)
  {
    return CompareFieldPair(comp, a.conditionField, b.conditionField, a.bodyField, b.bodyField);
  }

  internal static int HashWhileLoopRec(IEqualityComparer comp, WhileLoopRec a, Unit unitVar)
  {
    // Body is hashed first and the condition folded over it.
    return HashFieldPair(comp, a.conditionField, a.bodyField);
  }

  internal static bool EqualsWhileLoopRec(WhileLoopRec a, WhileLoopRec b, IEqualityComparer comp, Unit unitVar)
  {
    // Condition first. The body is equated only when the conditions match.
    return EqualsFieldPair(comp, a.conditionField, b.conditionField, a.bodyField, b.bodyField);
  }

  internal static int CompareDoWhileLoopRec(DoWhileLoopRec a, DoWhileLoopRec b, Unit unitVar)
  {
    // Default ordering for DoWhileLoopRec, using the library's generic comparer.
    return CompareDoWhileLoopRecWith(LanguagePrimitives.GenericComparer, a, b, unitVar);
  }

  internal static int CompareDoWhileLoopRecWith(IComparer comp, DoWhileLoopRec a, DoWhileLoopRec b, Unit unitVar)
  {
    // Identical field order to the while-loop record: condition, then body.
    return CompareFieldPair(comp, a.conditionField, b.conditionField, a.bodyField, b.bodyField);
  }

  internal static int HashDoWhileLoopRec(IEqualityComparer comp, DoWhileLoopRec a, Unit unitVar)
  {
    // Same fold as HashWhileLoopRec, so the hash alone does not tell the two record types apart.
    return HashFieldPair(comp, a.conditionField, a.bodyField);
  }

  internal static bool EqualsDoWhileLoopRec(DoWhileLoopRec a, DoWhileLoopRec b, IEqualityComparer comp, Unit unitVar)
  {
    // Condition, then body, each as a whole spanned tuple.
    return EqualsFieldPair(comp, a.conditionField, b.conditionField, a.bodyField, b.bodyField);
  }

  internal static int CompareCaseRec(CaseRec a, CaseRec b, Unit unitVar)
  {
    // Default ordering for CaseRec, using the library's generic comparer.
    return CompareCaseRecWith(LanguagePrimitives.GenericComparer, a, b, unitVar);
  }

  internal static int CompareCaseRecWith(IComparer comp, CaseRec a, CaseRec b, Unit unitVar)
  {
    // The on tuple decides unless it ties; the clause tuple, span then list, breaks the tie.
    return CompareFieldPair(comp, a.onField, b.onField, a.clausesField, b.clausesField);
  }

  internal static int HashCaseRec(IEqualityComparer comp, CaseRec a, Unit unitVar)
  {
    // The clause tuple is hashed first, so every pattern and expression in the list feeds the
    // result.
    return HashFieldPair(comp, a.onField, a.clausesField);
  }

  internal static bool EqualsCaseRec(CaseRec a, CaseRec b, IEqualityComparer comp, Unit unitVar)
  {
    // The on tuple, then the clause tuple, each compared whole under the given comparer.
    return EqualsFieldPair(comp, a.onField, b.onField, a.clausesField, b.clausesField);
  }
}
