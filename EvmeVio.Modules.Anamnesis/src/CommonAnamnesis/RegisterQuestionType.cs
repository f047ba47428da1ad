/*
 * Callback signature registering a question type under category and id.
 */
using System;
namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis {
    public delegate bool RegisterQuestionType(string category, string id, Type type);
}
