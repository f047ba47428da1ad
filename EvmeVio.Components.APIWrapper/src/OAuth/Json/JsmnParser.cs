/*
 * Splits JSON into a flat list of JsmnToken records that point to their parents by index, then
 * rebuilds them into a JToken tree. Parse walks the characters once, hands strings to ParseString
 * and literals to ParsePrimitive, and uses _tokenSuper to track which open container or key gets
 * the next token. BuildValueTokens then nests each token under its parent by Id. The position and
 * counters are never reset, so one instance parses one document; AuthUser and AuthorizationManager
 * create a fresh parser for each parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvmeVio.Components.APIWrapper.OAuth.Json
{
    internal class JsmnParser
    {
        /// <summary>
        /// Index of the token that receives the next token as a child: an open object or array, or
        /// a key after its colon. It is -1 at top level.
        /// </summary>
        private int _tokenSuper = -1;
        /// <summary>
        /// _pos is the current character offset; _tokenNext is the number of tokens handed out so
        /// far, which is also the next token's index.
        /// </summary>
        private int _pos;
        private int _tokenNext;

        /// <summary>
        /// Reuses an existing slot at _tokenNext if the list has one, otherwise appends, then
        /// resets offsets, parent and size; Type is left for the caller to set.
        /// </summary>
        private JsmnToken AllocToken(IList<JsmnToken> tokens)
        {
            if (_tokenNext >= tokens.Count)
                tokens.Add(new JsmnToken());
            var token = tokens[_tokenNext++];
            token.End = token.Parent = -1;
            token.Start = -1;
            token.Size = 0;
            return token;
        }

        /// <summary>
        /// Sets the kind and offsets but not Parent, which each caller assigns from _tokenSuper.
        /// </summary>
        private static void FillToken(JsmnToken token, JsmnType type, int start, int end)
        {
            token.Type = type;
            token.Start = start;
            token.End = end;
            token.Size = 0;
        }

        /// <summary>
        /// Reads up to the next ':', ',', ']', '}' or space without consuming it. In {"a":1} the
        /// token spans offsets 5 to 6, and the '}' is left for Parse. Input that ends before a
        /// delimiter gives JSMN_ERROR_PART.
        /// </summary>
        private JsmnError ParsePrimitive(IReadOnlyList<char> js, int length, IList<JsmnToken> tokens)
        {
            var start = _pos;
            var done = false;
            while (_pos < length && js.Count > _pos)
            {
                if (js[_pos] == ':' || js[_pos] == '\t' || js[_pos] == '\r' || js[_pos] == '\n' ||
                    js[_pos] == ' ' || js[_pos] == ',' || js[_pos] == ']' || js[_pos] == '}')
                {
                    done = true;
                }

                // A character outside printable ASCII before the delimiter rejects the literal,
                // and _pos is restored.
                if (!done && (js[_pos] < 32 || js[_pos] > 127))
                {
                    _pos = start;
                    return JsmnError.JSMN_ERROR_INVAL;
                }

                if (done)
                    break;
                _pos++;
            }

            if (!done)
            {
                _pos = start;
                return JsmnError.JSMN_ERROR_PART;
            }

            if (tokens == null)
            {
                _pos--;
                return JsmnError.NO_ERROR;
            }

            var token = AllocToken(tokens);
            if (token == null)
            {
                _pos = start;
                return JsmnError.JSMN_ERROR_NOMEM;
            }

            FillToken(token, JsmnType.JSMN_PRIMITIVE, start, _pos);
            token.Parent = _tokenSuper;

            // Steps back onto the delimiter so that Parse's own _pos++ lands on it and Parse
            // handles it next.
            _pos--;
            return JsmnError.NO_ERROR;
        }

        /// <summary>
        /// The token covers the text between the quotes. Escapes are checked but not decoded, so
        /// "a\"b" yields a\"b. Returns with _pos on the closing quote; a missing closing quote
        /// gives JSMN_ERROR_PART.
        /// </summary>
        private JsmnError ParseString(IReadOnlyList<char> js, int length, IList<JsmnToken> tokens)
        {
            var start = _pos;
            // Skips the opening quote; start stays on the quote so FillToken can use start + 1,
            // which gives offsets 1 to 3 for "ab".
            _pos++;
            while (_pos < length && js.Count > _pos)
            {
                var c = js[_pos];
                if (c == '"')
                {
                    var token = AllocToken(tokens);
                    if (token == null)
                    {
                        _pos = start;
                        return JsmnError.JSMN_ERROR_NOMEM;
                    }

                    FillToken(token, JsmnType.JSMN_STRING, start + 1, _pos);
                    token.Parent = _tokenSuper;
                    return JsmnError.NO_ERROR;
                }

                // A backslash in the last position is not checked here; the loop then runs off the
                // end and the result is JSMN_ERROR_PART.
                if (c == '\\' && _pos + 1 < length)
                {
                    switch (js[++_pos])
                    {
                        case '"':
                        case '/':
                        case '\\':
                        case 'b':
                        case 'f':
                        case 'n':
                        case 'r':
                        case 't':
                            break;
                        case 'u':
                            _pos++;
                            for (var i = 0; i < 4 && _pos < length && js[_pos] != '\0'; i++)
                            {
                                if (!(js[_pos] >= 48 && js[_pos] <= 57 || js[_pos] >= 65 && js[_pos] <= 70 ||
                                      js[_pos] >= 97 && js[_pos] <= 102))
                                {
                                    _pos = start;
                                    return JsmnError.JSMN_ERROR_INVAL;
                                }

                                _pos++;
                            }

                            _pos--;
                            break;
                        default:
                            _pos = start;
                            return JsmnError.JSMN_ERROR_INVAL;
                    }
                }

                _pos++;
            }

            _pos = start;
            return JsmnError.JSMN_ERROR_PART;
        }


        /// <summary>
        /// Errors are thrown as JsmnException rather than returned. Parents always come before their
        /// children in the result.
        /// </summary>
        public JsmnToken[] Parse(char[] js, int length)
        {
            var tokens = new List<JsmnToken>();
            while (_pos < length && js.Length > _pos)
            {
                var c = js[_pos];
                switch (c)
                {
                    case '{':
                    case '[':
                    {
                        // A container counts as one child of the current owner and then becomes
                        // the owner itself; Start is its bracket offset, and End is filled in when
                        // it closes.
                        var token = AllocToken(tokens);
                        if (_tokenSuper != -1)
                        {
                            tokens[_tokenSuper].Size++;
                            token.Parent = _tokenSuper;
                        }

                        token.Type = c == '{' ? JsmnType.JSMN_OBJECT : JsmnType.JSMN_ARRAY;
                        token.Start = _pos;
                        _tokenSuper = _tokenNext - 1;
                        break;
                    }
                    case '}':
                    case ']':
                    {
                        JsmnType type = c == '}' ? JsmnType.JSMN_OBJECT : JsmnType.JSMN_ARRAY;
                        if (_tokenNext < 1)
                        {
                            throw new JsmnException(JsmnError.JSMN_ERROR_INVAL);
                        }

                        // Walks up from the newest token to the innermost token still open (Start
                        // set, End unset) and closes it, with End one past the bracket. A type
                        // mismatch throws: in {"a":[1} the walk goes from 1 to the open array,
                        // which '}' cannot close. If no open token is found, the bracket is
                        // ignored.
                        var token = tokens[_tokenNext - 1];
                        for (;;)
                        {
                            if (token.Start != -1 && token.End == -1)
                            {
                                if (token.Type != type)
                                {
                                    throw new JsmnException(JsmnError.JSMN_ERROR_INVAL);
                                }

                                token.End = _pos + 1;
                                // Control returns to the closed token's owner, which may be a key;
                                // the next ',' moves it back to the object.
                                _tokenSuper = token.Parent;
                                break;
                            }

                            if (token.Parent == -1) break;
                            token = tokens[token.Parent];
                        }

                        break;
                    }
                    case '\"':
                    {
                        // A string becomes a child of the current owner; whether it is a key is
                        // decided only when a ':' follows.
                        var r = ParseString(js, length, tokens);
                        if (r != JsmnError.NO_ERROR)
                        {
                            throw new JsmnException(r);
                        }

                        if (_tokenSuper != -1) tokens[_tokenSuper].Size++;
                        break;
                    }
                    case '\t':
                    case '\r':
                    case '\n':
                    case ' ':
                        break;
                    case ':':
                        // The colon retypes the token just made, the key string, as JSMN_FIELD and
                        // makes it the owner, so the value becomes its child. For
                        // {"username":"bob"}, token 0 is the object, token 1 the key under it, and
                        // token 2 "bob" under the key, which is the shape AuthUser and
                        // AuthorizationManager read.
                        _tokenSuper = _tokenNext - 1;
                        tokens[_tokenSuper].Type = JsmnType.JSMN_FIELD;
                        break;
                    case ',':
                    {
                        // After a key's value, the owner moves back to the innermost open object
                        // or array, found by scanning back from the newest token, so the next key
                        // attaches there.
                        if (tokens[_tokenSuper].Type != JsmnType.JSMN_ARRAY &&
                            tokens[_tokenSuper].Type != JsmnType.JSMN_OBJECT)
                        {
                            _tokenSuper = tokens[_tokenSuper].Parent;
                            for (var i = _tokenNext - 1; i >= 0; i--)
                            {
                                if (tokens[i].Type == JsmnType.JSMN_ARRAY ||
                                    tokens[i].Type == JsmnType.JSMN_OBJECT)
                                {
                                    if (tokens[i].Start != -1 && tokens[i].End == -1)
                                    {
                                        _tokenSuper = i;
                                        break;
                                    }
                                }
                            }
                        }

                        break;
                    }
                    case '-':
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                    case 't':
                    case 'n':
                    case 'f':
                    {
                        // A literal directly inside an object, where a key string is required,
                        // throws, as in {1:2}.
                        var s = tokens[_tokenSuper];
                        if (s.Type == JsmnType.JSMN_OBJECT || s.Type == JsmnType.JSMN_STRING && s.Size != 0)
                        {
                            throw new JsmnException(JsmnError.JSMN_ERROR_INVAL);
                        }

                        var r = ParsePrimitive(js, length, tokens);
                        if (r != JsmnError.NO_ERROR)
                        {
                            throw new JsmnException(r);
                        }

                        if (_tokenSuper != -1) tokens[_tokenSuper].Size++;
                        break;
                    }
                    default:
                        throw new JsmnException(JsmnError.JSMN_ERROR_INVAL);
                }

                _pos++;
            }

            // Containers are the only tokens that can be left open, so any token still missing End
            // means the input stopped early, as in {"a":"b" without its closing brace.
            for (var i = _tokenNext - 1; i >= 0; i--)
            {
                if (tokens[i].Start != -1 && tokens[i].End == -1)
                {
                    throw new JsmnException(JsmnError.JSMN_ERROR_PART);
                }
            }

            return tokens.ToArray();
        }

        /// <summary>
        /// Ids follow array order, so they match the Parent indexes, and each parent is already in
        /// the tree when its children arrive. Values are raw text: containers include their
        /// brackets, and strings exclude their quotes.
        /// </summary>
        public List<JToken> BuildValueTokens(JsmnToken[] jsmTokens, string json)
        {
            var mainTokens = new List<JToken>();
            var id = 0;
            foreach (var jsmToken in jsmTokens)
            {
                var token = new JToken
                {
                    End = jsmToken.End, Start = jsmToken.Start,
                    Value = json.Substring(jsmToken.Start, jsmToken.End - jsmToken.Start), Id = id++
                };
                if (jsmToken.Parent != -1)
                {
                    // Find searches from the roots for every child, so the cost grows with the
                    // square of the token count.
                    Find(mainTokens, jsmToken.Parent)?.Children.Add(token);
                }
                else
                {
                    mainTokens.Add(token);
                }
            }

            return mainTokens;
        }

        /// <summary>
        /// Depth-first search that checks this level's Ids first, then each node with children in
        /// order, and stops at the first match; returns null when nothing matches.
        /// </summary>
        private static JToken? Find(List<JToken> tokens, int id)
        {
            JToken? found = tokens.FirstOrDefault(t => t.Id == id);
            found ??= tokens.Where(t => t.Children.Count > 0).Select(t => Find(t.Children, id))
                .FirstOrDefault(t => t != null);
            return found;
        }
    }
}
