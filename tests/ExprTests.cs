/*
 * Builds each expression case from small helpers. Values built alike must be equal, hash alike,
 * compare as 0 and print their case name. Array.Sort must order them by case and then by their
 * fields.
 */
using System.Collections;
using Microsoft.FSharp.Core;
using Xunit;
using static Ast;
using static Spans;

public class ExprTests
{
  static readonly IEqualityComparer Eq = LanguagePrimitives.GenericEqualityComparer;

  static Expr Var(long s, string n) => Expr.NewVarExp(At(s, s + 1, n));

  static Expr Int(long s, long v) => Expr.NewIntExp(At(s, s + 1, v));

  /// <summary>
  /// Only the left operand's span moves with x. The operator always sits at 2 to 3, and the right
  /// operand is always the integer 1 at 4.
  /// </summary>
  static Expr Add(long x, BinaryOps op) =>
    Expr.NewBinaryOpExp(new BinaryOpRec(At(x, x + 1, Var(x, "x")), At(2, 3, op), At(4, 5, Int(4, 1))));

  static Expr If() => Expr.NewIfElseExp(new IfElseRec(At(3, 4, Var(3, "x")), At(10, 11, Int(10, 1)), At(17, 18, Int(17, 2))));

  static Expr Let() => Expr.NewLetExp(new LetRec(At(4, 5, Pattern.NewMatchVar(new MatchVarRec(At(4, 5, "x")))), At(8, 9, Int(8, 1))));

  [Fact]
  public void BuiltAlikeTheyAreEqualHashAlikeAndPrint()
  {
    var pairs = new[] { (Add(0, BinaryOps.Add), Add(0, BinaryOps.Add), "BinaryOpExp"), (If(), If(), "IfElseExp"), (Let(), Let(), "LetExp") };
    foreach (var (a, b, name) in pairs)
    {
      Assert.True(a.Equals(b));
      Assert.True(a.Equals((object)b));
      Assert.True(a.Equals(b, Eq));
      Assert.Equal(0, a.CompareTo(b));
      Assert.Equal(a.GetHashCode(), b.GetHashCode());
      Assert.Equal(a.GetHashCode(Eq), b.GetHashCode(Eq));
      Assert.Contains(name, a.ToString());
    }
  }

  [Fact]
  public void AnotherSpanOrOperatorMakesThemDiffer()
  {
    var a = Add(0, BinaryOps.Add);
    foreach (var b in new[] { Add(1, BinaryOps.Add), Add(0, BinaryOps.Subtract) })
    {
      Assert.False(a.Equals(b));
      Assert.False(a.Equals((object)b));
      Assert.False(a.Equals(b, Eq));
      Assert.True(a.CompareTo(b) < 0);
      Assert.True(b.CompareTo(a) > 0);
    }
  }

  [Fact]
  public void TheyOrderByCaseThenByField()
  {
    var sorted = new[] { Int(0, 1), Let(), Var(2, "x"), Add(0, BinaryOps.Subtract), If(), Var(0, "y"), Add(0, BinaryOps.Add), Int(0, 0) };
    System.Array.Sort(sorted);
    // Binary ops (tag 0) come first, Add before Subtract, then if and let. Variables (tag 7)
    // follow, the span at 0 before the one at 2 although "y" is greater than "x". Integers (tag 8)
    // come last, ordered by value.
    Assert.Equal(new[] { Add(0, BinaryOps.Add), Add(0, BinaryOps.Subtract), If(), Let(), Var(0, "y"), Var(2, "x"), Int(0, 0), Int(0, 1) }, sorted);
    Assert.Equal(1, Int(0, 0).CompareTo(null));
  }
}
