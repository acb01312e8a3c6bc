/*
 * Member subclass with no table mapping or filter of its own; Parameter.Method refers to it.
 */
using Valtevel.Core.Data;

namespace Valtevel.Doc.Model {
    public class Method : Member {
        public Method() {
        }
    }
}
