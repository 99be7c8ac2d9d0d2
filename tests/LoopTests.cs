/*
 * Builds for, while, do-while and case records with fixed spans, varying one field at a time. Same
 * asserts that every equality overload, the hash and CompareTo agree that two values are equal.
 * Less asserts that they are unequal and strictly ordered in both directions.
 */
using System;
using System.Collections;
using FParsec;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Xunit;
using static Ast;
using static Spans;

public class LoopTests
{
  static Tuple<Tuple<Position, Position>, Expr> V(long s, string n) => At(s, s + 1, Expr.NewVarExp(At(s, s + 1, n)));

  static Tuple<Tuple<Position, Position>, Expr> I(long s, long v) => At(s, s + 1, Expr.NewIntExp(At(s, s + 1, v)));

  /// <summary>
  /// A null option stands for None, the loop without a type annotation. The fields run annotation,
  /// variable, start, direction, end, body, and only direction and body take parameters.
  /// </summary>
  static ForLoopRec For(bool typed, Direction d, long body) => new ForLoopRec(
    typed ? FSharpOption<Tuple<Tuple<Position, Position>, TyExpr>>.Some(At(4, 7, TyExpr.NewTyName(At(4, 7, "int")))) : null,
    At(8, 9, "i"), I(12, 0), At(14, 16, d), I(17, 9), I(20, body));

  static WhileLoopRec W(string c, long body) => new WhileLoopRec(V(6, c), I(9, body));

  static DoWhileLoopRec D(string c, long body) => new DoWhileLoopRec(V(6, c), I(9, body));

  /// <summary>
  /// Has two clauses: an integer pattern yielding r, then an underscore pattern yielding 0.
  /// (Unit)null is the unit value.
  /// </summary>
  static CaseRec Case(string on, long v, long r) => new CaseRec(V(5, on), At(8, 30, ListModule.OfArray(new[] {
    Tuple.Create(At(8, 9, Pattern.NewMatchIntVal(At(8, 9, v))), I(12, r)),
    Tuple.Create(At(14, 15, Pattern.NewMatchUnderscore(At(14, 15, (Unit)null))), I(18, 0)) })));

  static void Same<T>(T a, T b) where T : IEquatable<T>, IStructuralEquatable, IComparable
  {
    Assert.True(a.Equals(b));
    Assert.True(a.Equals((object)b));
    Assert.True(a.Equals(b, LanguagePrimitives.GenericEqualityComparer));
    Assert.Equal(a.GetHashCode(), b.GetHashCode());
    Assert.Equal(0, a.CompareTo(b));
  }

  static void Less<T>(T a, T b) where T : IEquatable<T>, IStructuralEquatable, IComparable
  {
    Assert.False(a.Equals(b));
    Assert.False(a.Equals((object)b));
    Assert.False(a.Equals(b, LanguagePrimitives.GenericEqualityComparer));
    Assert.True(a.CompareTo(b) < 0);
    Assert.True(b.CompareTo(a) > 0);
  }

  [Fact]
  public void Loops()
  {
    foreach (var typed in new[] { false, true })
      foreach (var d in new[] { Direction.Upto, Direction.Downto })
      {
        Same(For(typed, d, 1), For(typed, d, 1));
        Less(For(typed, d, 1), For(typed, d, 2));
        var s = For(typed, d, 1).ToString();
        Assert.Contains(d.IsUpto ? "Upto" : "Downto", s);
        // An untyped loop prints its absent annotation as None.
        Assert.Contains(typed ? "TyName" : "None", s);
      }
    Same(W("x", 1), W("x", 1));
    Less(W("x", 1), W("x", 2));
    Same(D("x", 1), D("x", 1));
    Less(D("x", 1), D("x", 2));
    Expr w = Expr.NewWhileLoopExp(W("x", 1)), dw = Expr.NewDoWhileLoopExp(D("x", 1));
    Same(w, Expr.NewWhileLoopExp(W("x", 1)));
    Same(dw, Expr.NewDoWhileLoopExp(D("x", 1)));
    // WhileLoopExp has tag 4 and DoWhileLoopExp tag 5, so with the same condition and body the
    // while node sorts first.
    Less(w, dw);
    Assert.Contains("WhileLoopExp", w.ToString());
    Assert.Contains("DoWhileLoopExp", dw.ToString());
    Assert.Contains("condition", W("x", 1).ToString());
    Assert.Contains("body", D("x", 1).ToString());
  }

  [Fact]
  public void EarlierLoopFieldsDecideBeforeLaterOnes()
  {
    // None sorts below Some even though the typed loop has the smaller body, because the
    // annotation field comes first. Likewise, Upto sorts below Downto, and the condition outranks
    // the body.
    Less(For(false, Direction.Upto, 2), For(true, Direction.Upto, 1));
    Less(For(true, Direction.Upto, 2), For(true, Direction.Downto, 1));
    Less(W("x", 2), W("y", 1));
    Less(D("x", 2), D("y", 1));
    Less(Case("x", 1, 2), Case("y", 1, 1));
  }

  [Fact]
  public void CaseWithTwoClauses()
  {
    Same(Case("x", 1, 10), Case("x", 1, 10));
    Same(Expr.NewCaseExp(Case("x", 1, 10)), Expr.NewCaseExp(Case("x", 1, 10)));
    // Only the first clause's integer pattern differs, 1 against 2.
    Less(Case("x", 1, 10), Case("x", 2, 10));
    var s = Case("x", 1, 10).ToString();
    Assert.Contains("MatchIntVal", s);
    Assert.Contains("MatchUnderscore", s);
  }
}
