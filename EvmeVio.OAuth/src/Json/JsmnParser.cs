/*
 * Tokenizes JSON text in one forward pass into a flat list of tokens that point to their parents
 * by index, then turns that list into a JToken tree. Parse drives the scan and hands strings and
 * primitives to ParseString and ParsePrimitive. All three share the cursor _pos, the next free
 * token index _tokenNext and the open parent _tokenSuper. Object keys become JSMN_FIELD tokens
 * whose child is the value, so {"a":1} yields object, then "a", then 1. The fields are never
 * reset, so one instance serves one input.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvmeVio.OAuth.Json
{
    public class JsmnParser
    {
        /// <summary>
        /// Index of the character being examined; the helpers leave it on the last character they
        /// consumed so that the increment in Parse steps past it.
        /// </summary>
        private int _pos;
        private int _tokenNext;
        /// <summary>
        /// Index of the token that new tokens attach to, or -1 at top level; it is an open
        /// container or, after a colon, a key.
        /// </summary>
        private int _tokenSuper = -1;

        /// <summary>
        /// Reuses the slot at _tokenNext if the list already has one, otherwise appends a new one,
        /// then clears range, parent and size; Type is left as it was.
        /// </summary>
        private JsmnToken AllocToken(List<JsmnToken> tokens)
        {
            if (_tokenNext >= tokens.Count)
            {
                tokens.Add(new JsmnToken());
            }
            var token = tokens[_tokenNext++];
            token.End = token.Parent = -1;
            token.Start = -1;
            token.Size = 0;
            return token;
        }

        private void FillToken(JsmnToken token, JsmnType type, int start, int end)
        {
            token.Type = type;
            token.Start = start;
            token.End = end;
            token.Size = 0;
        }

        /// <summary>
        /// Scans from _pos to the first delimiter (tab, CR, LF, space, comma, ], } or colon) and
        /// records the run as a primitive. Only characters are screened: any below 32 or above 127
        /// are invalid, and the text is not checked against number, true, false or null syntax.
        /// </summary>
        private JsmnError ParsePrimitive(char[] js, int length, List<JsmnToken> tokens)
        {
            int start = _pos;
            var found = false;
            while (_pos < length && js.Length > _pos)
            {
                switch (js[_pos])
                {
                    case '\t':
                    case '\r':
                    case '\n':
                    case ' ':
                    case ',':
                    case ']':
                    case '}':
                    case ':':
                        found = true;
                        break;
                }
                if (!found && (js[_pos] < 32 || js[_pos] > 127))
                {
                    _pos = start;
                    return JsmnError.JSMN_ERROR_INVAL;
                }
                if (found)
                {
                    break;
                }
                _pos++;
            }
            // Reaching the end without a delimiter counts as partial input, so a value such as 42
            // with nothing after it fails.
            if (!found)
            {
                _pos = start;
                return JsmnError.JSMN_ERROR_PART;
            }

            /* Found a token */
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
            // Back up onto the last character of the primitive so Parse handles the delimiter
            // next. Example: in {"a":12} the run is at indices 5 and 6, the token gets Start 5 and
            // End 7, and _pos returns to 6 so the '}' at 7 closes the object.
            _pos--;
            return JsmnError.NO_ERROR;
        }

        /// <summary>
        /// Called with _pos on the opening quote; records the text between the quotes with escapes
        /// left undecoded, and leaves _pos on the closing quote.
        /// </summary>
        private JsmnError ParseString(char[] js, int length, List<JsmnToken> tokens)
        {
            int start = _pos;

            _pos++;

            /* Skip starting quote */
            while (_pos < length && js.Length > _pos)
            {
                char c = js[_pos];

                /* Quote: end of string */
                if (c == '\"')
                {
                    var token = AllocToken(tokens);
                    if (token == null)
                    {
                        _pos = start;
                        return JsmnError.JSMN_ERROR_NOMEM;
                    }
                    // The range excludes both quotes: in {"ab" the quotes at 1 and 4 give Start 2
                    // and End 4.
                    FillToken(token, JsmnType.JSMN_STRING, start + 1, _pos);
                    token.Parent = _tokenSuper;
                    return JsmnError.NO_ERROR;
                }
                /* Backslash: Quoted symbol expected */
                if (c == '\\' && _pos + 1 < length)
                {
                    switch (js[++_pos]) /* Allowed escaped symbols */
                    {
                        case '\"':
                        case '/':
                        case '\\':
                        case 'b':
                        case 'f':
                        case 'r':
                        case 'n':
                        case 't':
                            break;
                        /* Allows escaped symbol \uXXXX */
                        case 'u':
                            _pos++;
                            // Up to four hex digits are checked, and fewer are accepted if the
                            // text ends first; the _pos-- after the loop leaves the cursor on the
                            // last digit for the outer increment.
                            for (var i = 0; i < 4 && _pos < length && js[_pos] != '\0'; i++)
                            {
                                /* If it isn't a hex character we have an error */
                                if (!((js[_pos] >= 48 && js[_pos] <= 57) ||
                                      /* 0-9 */
                                      (js[_pos] >= 65 && js[_pos] <= 70) ||
                                      /* A-F */
                                      (js[_pos] >= 97 && js[_pos] <= 102))) /* a-f */
                                {
                                    _pos = start;
                                    return JsmnError.JSMN_ERROR_INVAL;
                                }
                                _pos++;
                            }
                            _pos--;
                            break;
                        /* Unexpected symbol */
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
        /// Walks the text once, turning each container, string and primitive into a token while
        /// tracking the open parent in _tokenSuper; errors are thrown as JsmnException. After the
        /// walk, any container that still lacks an End means the text was cut short.
        /// </summary>
        public JsmnToken[] Parse(char[] js, int length)
        {
            var jsonData = new List<JsmnToken>();
            while (_pos < length && js.Length > _pos)
            {
                var currentChar = js[_pos];
                JsmnToken token;
                switch (currentChar)
                {
                    case '{':
                    case '[':
                        token = AllocToken(jsonData);
                        if (_tokenSuper != -1)
                        {
                            jsonData[_tokenSuper].Size++;
                            token.Parent = _tokenSuper;
                        }
                        token.Type = (currentChar == '{' ? JsmnType.JSMN_OBJECT : JsmnType.JSMN_ARRAY);
                        token.Start = _pos;
                        // End stays -1, which marks the container as open until its closing
                        // bracket.
                        _tokenSuper = _tokenNext - 1;
                        break;
                    case '}':
                    case ']':
                        var type = (currentChar == '}' ? JsmnType.JSMN_OBJECT : JsmnType.JSMN_ARRAY);
                        if (_tokenNext < 1)
                        {
                            throw new JsmnException(JsmnError.JSMN_ERROR_INVAL);
                        }
                        // Walks up from the newest token through Parent links to the nearest open
                        // container. That container must match the bracket type; it gets an
                        // exclusive End, and its own parent becomes current again. If no open
                        // container is found, the bracket is ignored.
                        token = jsonData[_tokenNext - 1];
                        for (;;)
                        {
                            if (token.Start != -1 && token.End == -1)
                            {
                                if (token.Type != type)
                                {
                                    throw new JsmnException(JsmnError.JSMN_ERROR_INVAL);
                                }
                                token.End = _pos + 1;
                                _tokenSuper = token.Parent;
                                break;
                            }
                            if (token.Parent == -1)
                            {
                                break;
                            }
                            token = jsonData[token.Parent];
                        }

                        break;
                    case '\"':
                        var error = ParseString(js, length, jsonData);
                        if (error != JsmnError.NO_ERROR)
                        {
                            throw new JsmnException(error);
                        }
                        // A string directly in an object is a key, while one in an array or after
                        // a colon is a value; either way it counts toward the Size of the current
                        // parent.
                        if (_tokenSuper != -1)
                            jsonData[_tokenSuper].Size++;
                        break;
                    case '\t':
                    case '\r':
                    case '\n':
                    case ' ':
                        break;
                    case ':':
                        // The colon turns the string just read into a field and makes it the
                        // parent of the value that follows.
                        _tokenSuper = _tokenNext - 1;
                        jsonData[_tokenSuper].Type = JsmnType.JSMN_FIELD;
                        break;
                    case ',':
                        // After the value of a field, this climbs back to the innermost open
                        // object or array so the next key or element attaches there; inside an
                        // array _tokenSuper is already the container and stays unchanged. For
                        // {"a":1,"b":2} the comma moves the parent from field 1 back to object 0.
                        if (jsonData[_tokenSuper].Type != JsmnType.JSMN_ARRAY && jsonData[_tokenSuper].Type != JsmnType.JSMN_OBJECT)
                        {
                            _tokenSuper = jsonData[_tokenSuper].Parent;

                            for (var i = _tokenNext - 1; i >= 0; i--)
                            {
                                if (jsonData[i].Type == JsmnType.JSMN_ARRAY || jsonData[i].Type == JsmnType.JSMN_OBJECT)
                                {
                                    if (jsonData[i].Start != -1 && jsonData[i].End == -1)
                                    {
                                        _tokenSuper = i;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    /* Primitives: numbers, booleans and null */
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
                    case 'f':
                    case 'n':
                    case 't':
                        // A primitive needs a current parent and may not sit directly in an
                        // object, where only string keys belong; the lookup requires _tokenSuper
                        // to be a valid index.
                        token = jsonData[_tokenSuper];
                        if (token.Type == JsmnType.JSMN_OBJECT ||
                            (token.Type == JsmnType.JSMN_STRING && token.Size != 0))
                        {
                            throw new JsmnException(JsmnError.JSMN_ERROR_INVAL);
                        }
                        var primitiveError = ParsePrimitive(js, length, jsonData);
                        if (primitiveError != JsmnError.NO_ERROR)
                        {
                            throw new JsmnException(primitiveError);
                        }
                        if (_tokenSuper != -1)
                            jsonData[_tokenSuper].Size++;
                        break;
                    /* Unexpected char */
                    default:
                        // Any other character, such as an uppercase letter or '+', is rejected;
                        // primitives may start only with '-', a digit, f, n or t.
                        throw new JsmnException(JsmnError.JSMN_ERROR_INVAL);
                }
                _pos++;
            }
            /* Check for unclosed objects or arrays */
            for (var i = _tokenNext - 1; i >= 0; i--)
            {
                /* Unclosed object */
                if (jsonData[i].Start != -1 && jsonData[i].End == -1)
                {
                    throw new JsmnException(JsmnError.JSMN_ERROR_PART);
                }
            }
            return jsonData.ToArray();
        }

        /// <summary>
        /// Turns the flat array into a tree: each token gets its array index as Id and is attached
        /// to its parent, which always appears earlier in the array. Value is the raw slice of the
        /// text, with braces included for containers and quotes excluded for strings.
        /// </summary>
        public List<JToken> BuildValueTokens(JsmnToken[] jsmTokens, string json)
        {
            var mainTokens = new List<JToken>();
            var id = 0;
            foreach (var jsmToken in jsmTokens)
            {
                var token = new JToken
                {
                    End = jsmToken.End,
                    Start = jsmToken.Start,
                    Value = json.Substring(jsmToken.Start, jsmToken.End - jsmToken.Start),
                    Id = id++
                };
                if (jsmToken.Parent != -1)
                {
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
        /// Depth-first search for a token by Id that returns null when none matches; each call
        /// starts from the roots, so building cost grows with the token count times the tree size.
        /// </summary>
        private JToken Find(List<JToken> tokens, int id)
        {
            var jToken = tokens.FirstOrDefault(t => t.Id == id);
            if (jToken != null)
                return jToken;
            return
                tokens.Where(t => t.Children.Count > 0)
                    .Select(t => Find(t.Children, id))
                    .FirstOrDefault(t => t != null);
        }

    }
}
