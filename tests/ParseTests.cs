/*
 * Runs the Parse module's parsers through FParsec's run and checks where each stops or what it
 * returns. Because run does not require the whole input to be consumed, End measures how much a
 * parser took. Further tests check that pipe6 combines six results in order and that
 * LeftRecursiveExp values compare, hash and print structurally.
 */
using System;
using System.Linq;
using FParsec;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Xunit;
using static Ast;
using static Parse;
using static Spans;
using Unit = Microsoft.FSharp.Core.Unit;

public class ParseTests
{
  /// <summary>
  /// Returns the stream index after a success, or null when the parse fails.
  /// </summary>
  static long? End<T>(FSharpFunc<CharStream<Unit>, Reply<T>> p, string s) =>
    CharParsers.run(p, s) is CharParsers.ParserResult<T, Unit>.Success r ? r.Item3.Index : null;

  /// <summary>
  /// Casts straight to Success, so a failed parse throws InvalidCastException instead of returning
  /// a value.
  /// </summary>
  static T Value<T>(FSharpFunc<CharStream<Unit>, Reply<T>> p, string s) =>
    ((CharParsers.ParserResult<T, Unit>.Success)CharParsers.run(p, s)).Item1;

  /// <summary>
  /// Returns one value per LeftRecursiveExp case, in the order the ordering test expects. s shifts
  /// every span, and v changes the integer value and the names.
  /// </summary>
  static LeftRecursiveExp[] Each(long s, long v)
  {
    var e = At(s, s + 1, Expr.NewIntExp(At(s, s + 1, v)));
    var t = At(s, s + 3, TyExpr.NewTyName(At(s, s + 3, "t" + v)));
    return new[] {
      LeftRecursiveExp.NewCallArgs(At(s, s + 2, ListModule.OfArray(new[] { e }))),
      LeftRecursiveExp.NewArrayIndex(e),
      LeftRecursiveExp.NewTypeConstraintType(t),
      LeftRecursiveExp.NewFieldAccessName(At(s, s + 1, "f" + v)),
      LeftRecursiveExp.NewUnsafeTypeCastType(t) };
  }

  static int Cmp(LeftRecursiveExp x, LeftRecursiveExp y)
  {
    int c = Math.Sign(x.CompareTo(y));
    Assert.Equal(c, Math.Sign(x.CompareTo(y, LanguagePrimitives.GenericComparer)));
    Assert.Equal(-c, Math.Sign(y.CompareTo((object)x)));
    return c;
  }

  [Fact]
  public void WsSkipsWhitespaceAndBothCommentKindsUpToTheNextToken()
  {
    // Mixes spaces, a tab, newlines, both comment kinds (one block spanning lines and one empty
    // block), CRLF, and a comment after x. ws must stop right at x.
    var s = " \t\n// a\n/* b\n */  /**/\r\n//c\nx /* y */";
    Assert.Equal(s.IndexOf('x'), End(ws, s));
    Assert.Equal(0, End(ws, "x"));
    // An unclosed block comment makes ws fail rather than stop in front of it.
    Assert.Null(End(ws, " /* a\n"));
  }

  [Fact]
  public void SingleLineCommentSkipsThroughEndOfLineOrInput()
  {
    // The 7 counts the six comment characters plus the newline, so the newline is consumed too.
    Assert.Equal(7, End(singleLineComment, "// a b\nx"));
    Assert.Equal(6, End(singleLineComment, "// end"));
  }

  [Fact]
  public void MultiLineCommentSkipsOneBlockAndFailsWhenUnclosed()
  {
    // Only the first block, 10 characters long, is taken; the space and the second block remain.
    Assert.Equal(10, End(multiLineComment, "/* a\n b */ /* c */"));
    Assert.Null(End(multiLineComment, "/* a\n b"));
  }

  [Fact]
  public void BavNeedsAtLeastOneSpaceOrComment()
  {
    Assert.Equal(1, End(bav, " x"));
    // The 5 covers the empty block comment and the newline after it. A lone letter or empty input
    // fails, since at least one space or comment is needed.
    Assert.Equal(5, End(bav, "/**/\nx"));
    Assert.Equal(3, End(bav, "//c"));
    Assert.Null(End(bav, "x"));
    Assert.Null(End(bav, ""));
  }

  [Fact]
  public void StringLiteralDecodesEscapesAndRejectsBadInput()
  {
    var p = stringLiteral<Unit>('"', false);
    Assert.Equal("a\\b\"c\nd\re\tf", Value(p, "\"a\\\\b\\\"c\\nd\\re\\tf\""));
    Assert.Equal("", Value(p, "\"\""));
    // An unknown escape and a missing closing quote both fail.
    Assert.Null(End(p, "\"a\\x\""));
    Assert.Null(End(p, "\"ab"));
    Assert.Equal("ab", Value(stringLiteral<Unit>('\'', false), "'ab'"));
  }

  [Fact]
  public void AsciiOnlyStringLiteralAdmitsAllOfAsciiAndNothingElse()
  {
    var p = stringLiteral<Unit>('"', true);
    var all = new string(Enumerable.Range(0, 128).Select(i => (char)i).Where(c => c != '"' && c != '\\').ToArray());
    // Every ASCII character except the quote and the backslash is accepted. The lone carriage
    // return comes back as a line feed.
    Assert.Equal(all.Replace('\r', '\n'), Value(p, "\"" + all + "\""));
    Assert.Null(End(p, "\"caf\u00e9\""));
    Assert.Null(End(p, "\"\u0080\""));
    Assert.Equal("caf\u00e9", Value(stringLiteral<Unit>('"', false), "\"caf\u00e9\""));
  }

  [Fact]
  public void Pipe6PassesResultsInOrderAndFailsIfAnyPartFails()
  {
    FSharpFunc<CharStream<Unit>, Reply<char>> P(char c) => CharParsers.pchar<Unit>(c);
    var join = FuncConvert.FromFunc<char, FSharpFunc<char, FSharpFunc<char, FSharpFunc<char, FSharpFunc<char, FSharpFunc<char, string>>>>>>(
      a => FuncConvert.FromFunc<char, char, char, char, char, string>((b, c, d, e, f) => new string(new[] { a, b, c, d, e, f })));
    var p = pipe6(P('a'), P('b'), P('c'), P('d'), P('e'), P('f'), join);
    Assert.Equal("abcdef", Value(p, "abcdef"));
    // The six letters are distinct, so each Replace changes exactly one position, and every such
    // input must fail.
    for (int k = 0; k < 6; k++)
      Assert.Null(End(p, "abcdef".Replace("abcdef"[k], 'x')));
  }

  [Fact]
  public void LeftRecursiveExpsBuiltAlikeAreEqualAndHashAlike()
  {
    LeftRecursiveExp[] a = Each(2, 7), b = Each(2, 7), c = Each(2, 8);
    for (int i = 0; i < a.Length; i++)
    {
      Assert.True(a[i].Equals(b[i]) && a[i].Equals((object)b[i]));
      Assert.True(a[i].Equals(b[i], LanguagePrimitives.GenericEqualityComparer));
      Assert.Equal(a[i].GetHashCode(), b[i].GetHashCode());
      Assert.False(a[i].Equals(c[i]));
    }
    Assert.False(a[2].Equals(a[4]));
  }

  [Fact]
  public void LeftRecursiveExpsOrderByTagThenSpanThenPayload()
  {
    LeftRecursiveExp[] late = Each(5, 9), early = Each(0, 0), small = Each(0, 7), big = Each(0, 8);
    for (int i = 0; i < late.Length; i++)
    {
      // late starts at 5 with value 9, yet it sorts below the next case built at 0 with value 0.
      // The case therefore decides before span or payload.
      if (i < 4) Assert.Equal(-1, Cmp(late[i], early[i + 1]));
      Assert.Equal(1, Cmp(late[i], big[i]));
      // The spans are the same, so the payload decides: value 7 against 8, or names ending in 7
      // and 8.
      Assert.Equal(-1, Cmp(small[i], big[i]));
      Assert.Equal(0, Cmp(small[i], Each(0, 7)[i]));
    }
  }

  [Fact]
  public void LeftRecursiveExpToStringShowsCaseAndPayload()
  {
    var s = LeftRecursiveExp.NewFieldAccessName(At(0, 1, "fld")).ToString();
    Assert.Contains("FieldAccessName", s);
    Assert.Contains("\"fld\"", s);
    Assert.Contains("IntExp", Each(0, 7)[1].ToString());
  }
}
