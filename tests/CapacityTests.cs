/*
 * Checks the operator unions and the capacity expression tree. CheckOps asserts that each operator
 * case is a shared instance reachable through a static property of its name, prints as that name,
 * hashes to its position and orders by that position. The tree tests build the same shape at two
 * offsets. They expect equal results when built alike, ordering by case, then span, then payload
 * otherwise, and null sorting below every value.
 */
using System;
using Microsoft.FSharp.Core;
using Xunit;
using static Ast;
using static Spans;

public class CapacityTests
{
  /// <summary>
  /// names is space-separated and must list the cases in the same order as ops. Only each case's
  /// own Is flag is checked, not that the others are false.
  /// </summary>
  static void CheckOps<T>(T[] ops, bool[] isCase, string names) where T : class, IComparable<T>
  {
    var n = names.Split(' ');
    Assert.Equal(ops.Length, n.Length);
    for (int i = 0; i < ops.Length; i++)
    {
      Assert.True(isCase[i]);
      // Assert.Same requires the property to return the very instance held in ops, so every case
      // must be one shared object.
      Assert.Same(ops[i], typeof(T).GetProperty(n[i]).GetValue(null));
      Assert.Equal(n[i], ops[i].ToString());
      // The hash must equal the case's position: Add hashes to 0 and Pipe to 18.
      Assert.Equal(i, ops[i].GetHashCode());
      for (int j = 0; j < ops.Length; j++)
      {
        Assert.Equal(i == j, ops[i].Equals(ops[j]));
        // Only signs are compared, so Subtract against Add (positions 1 and 0) may return any
        // positive number.
        Assert.Equal(Math.Sign(i - j), Math.Sign(ops[i].CompareTo(ops[j])));
      }
    }
  }

  [Fact]
  public void OperatorsAreSharedCasesOrderedByTag()
  {
    CheckOps(new[] { BinaryOps.Add, BinaryOps.Subtract, BinaryOps.Multiply, BinaryOps.Divide, BinaryOps.Modulo,
      BinaryOps.BitwiseOr, BinaryOps.BitwiseAnd, BinaryOps.BitwiseXor, BinaryOps.LogicalOr, BinaryOps.LogicalAnd,
      BinaryOps.Equal, BinaryOps.NotEqual, BinaryOps.GreaterOrEqual, BinaryOps.LessOrEqual, BinaryOps.Greater,
      BinaryOps.Less, BinaryOps.BitshiftLeft, BinaryOps.BitshiftRight, BinaryOps.Pipe },
      new[] { BinaryOps.Add.IsAdd, BinaryOps.Subtract.IsSubtract, BinaryOps.Multiply.IsMultiply,
      BinaryOps.Divide.IsDivide, BinaryOps.Modulo.IsModulo, BinaryOps.BitwiseOr.IsBitwiseOr,
      BinaryOps.BitwiseAnd.IsBitwiseAnd, BinaryOps.BitwiseXor.IsBitwiseXor, BinaryOps.LogicalOr.IsLogicalOr,
      BinaryOps.LogicalAnd.IsLogicalAnd, BinaryOps.Equal.IsEqual, BinaryOps.NotEqual.IsNotEqual,
      BinaryOps.GreaterOrEqual.IsGreaterOrEqual, BinaryOps.LessOrEqual.IsLessOrEqual, BinaryOps.Greater.IsGreater,
      BinaryOps.Less.IsLess, BinaryOps.BitshiftLeft.IsBitshiftLeft, BinaryOps.BitshiftRight.IsBitshiftRight,
      BinaryOps.Pipe.IsPipe },
      "Add Subtract Multiply Divide Modulo BitwiseOr BitwiseAnd BitwiseXor LogicalOr LogicalAnd Equal NotEqual " +
      "GreaterOrEqual LessOrEqual Greater Less BitshiftLeft BitshiftRight Pipe");
    Assert.True(BinaryOps.Greater.CompareTo(BinaryOps.Less) < 0);
    CheckOps(new[] { UnaryOps.LogicalNot, UnaryOps.BitwiseNot, UnaryOps.Negate, UnaryOps.Deref },
      new[] { UnaryOps.LogicalNot.IsLogicalNot, UnaryOps.BitwiseNot.IsBitwiseNot, UnaryOps.Negate.IsNegate,
      UnaryOps.Deref.IsDeref }, "LogicalNot BitwiseNot Negate Deref");
  }

  // (n + 2) * -m, starting at offset o
  static CapacityExpr Tree(long o)
  {
    // The inner sum spans o+1 to o+6 and the negation spans o+10 to o+12. Tree(1) shifts every
    // position by one, giving a tree of equal shape with different spans.
    var sum = new CapacityArithOpRec(At(o + 1, o + 2, CapacityExpr.NewCapacityNameExpr(At(o + 1, o + 2, "n"))),
      At(o + 3, o + 4, CapacityArithOp.CapAdd), At(o + 5, o + 6, CapacityExpr.NewCapacityConst(At(o + 5, o + 6, 2L))));
    var neg = new CapacityUnaryOpRec(At(o + 10, o + 11, CapacityUnaryOp.CapNegate),
      At(o + 11, o + 12, CapacityExpr.NewCapacityNameExpr(At(o + 11, o + 12, "m"))));
    return CapacityExpr.NewCapacityOp(new CapacityArithOpRec(At(o + 1, o + 6, CapacityExpr.NewCapacityOp(sum)),
      At(o + 8, o + 9, CapacityArithOp.CapMultiply), At(o + 10, o + 12, CapacityExpr.NewCapacityUnaryOp(neg))));
  }

  /// <summary>
  /// Checks both CompareTo overloads in one direction and the typed one in reverse.
  /// </summary>
  static void Below(CapacityExpr a, CapacityExpr b)
  {
    Assert.True(a.CompareTo(b) < 0);
    Assert.True(a.CompareTo((object)b) < 0);
    Assert.True(b.CompareTo(a) > 0);
  }

  [Fact]
  public void CapacityTreesCompareByCaseSpanAndPayload()
  {
    CapacityExpr a = Tree(0), b = Tree(0), c = Tree(1);
    Assert.True(a.Equals(b));
    Assert.True(a.Equals((object)b));
    Assert.True(a.Equals(b, LanguagePrimitives.GenericEqualityComparer));
    Assert.Equal(a.GetHashCode(), b.GetHashCode());
    Assert.Equal(0, a.CompareTo(b));
    Assert.False(a.Equals(c));
    Assert.False(a.Equals((object)c));
    Below(a, c);
    // A name sorts below a constant even though its span starts later, so the case decides before
    // any span.
    Below(CapacityExpr.NewCapacityNameExpr(At(5, 6, "z")), CapacityExpr.NewCapacityConst(At(0, 1, 1L)));
    // Within the same case, the earlier span wins over the larger value.
    Below(CapacityExpr.NewCapacityConst(At(0, 1, 9L)), CapacityExpr.NewCapacityConst(At(1, 2, 1L)));
    Below(CapacityExpr.NewCapacityConst(At(0, 1, 1L)), CapacityExpr.NewCapacityConst(At(0, 1, 2L)));
    var s = a.ToString();
    foreach (var part in new[] { "CapacityOp", "CapMultiply", "CapAdd", "CapacityConst", "2L", "CapacityUnaryOp",
      "CapNegate", "\"m\"" })
      Assert.Contains(part, s);
  }

  [Fact]
  public void OperatorDecidesBeforeFollowingOperandAndNullSortsBelow()
  {
    var x = CapacityExpr.NewCapacityConst(At(2, 3, 1L));
    var y = CapacityExpr.NewCapacityConst(At(2, 3, 9L));
    var add = new CapacityArithOpRec(At(0, 1, x), At(1, 2, CapacityArithOp.CapAdd), At(2, 3, y));
    var sub = new CapacityArithOpRec(At(0, 1, x), At(1, 2, CapacityArithOp.CapSubtract), At(2, 3, x));
    // Both records share the left operand, and add's right operand holds 9 against sub's 1. Add
    // still sorts lower, so the operator decides before the following operand is looked at.
    Assert.True(add.CompareTo(sub) < 0);
    Assert.True(sub.CompareTo(add) > 0);
    var early = new CapacityUnaryOpRec(At(0, 1, CapacityUnaryOp.CapNegate), At(5, 6, y));
    var late = new CapacityUnaryOpRec(At(1, 2, CapacityUnaryOp.CapNegate), At(2, 3, x));
    // The operator's span decides first: early starts at 0 and late at 1, although early's operand
    // has the later span and the larger value.
    Assert.True(early.CompareTo(late) < 0);
    Assert.True(late.CompareTo(early) > 0);
    // Records, expression cases and operator cases must all return 1 against null and never equal
    // it.
    Assert.Equal(1, add.CompareTo(null));
    Assert.False(add.Equals(null));
    Assert.Equal(1, early.CompareTo(null));
    Assert.False(early.Equals(null));
    Assert.Equal(1, x.CompareTo(null));
    Assert.False(x.Equals(null));
    Assert.Equal(1, CapacityArithOp.CapAdd.CompareTo(null));
    Assert.False(CapacityArithOp.CapAdd.Equals(null));
    Assert.Equal(1, CapacityUnaryOp.CapNegate.CompareTo(null));
    Assert.False(CapacityUnaryOp.CapNegate.Equals(null));
  }
}
