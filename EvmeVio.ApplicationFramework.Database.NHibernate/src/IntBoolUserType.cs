/*
 * NHibernate type for a bool property stored in a byte column. Writes go through the Byte type and
 * write 0 for null, while reads go through the Boolean type and turn a database NULL into false.
 * Because bool values are immutable, DeepCopy, Replace, Assemble and Disassemble all return their
 * input unchanged.
 */
using System;
using System.Data;
using System.Data.Common;
using NHibernate;
using NHibernate.Engine;
using NHibernate.SqlTypes;
using NHibernate.Type;
using NHibernate.UserTypes;

namespace EvmeVio.ApplicationFramework.Database.NHibernate
{
    public class IntBoolUserType : BooleanType, IUserType
    {
        #region IUserType

        public override SqlType SqlType
        {
            // Declares a byte column, and SqlTypes reuses it, so both the IUserType and the
            // BooleanType view report the same column type.
            get { return new SqlType(DbType.Byte); }
        }

        public new bool Equals(object x, object y)
        {
            // Identical references are equal, a single null is unequal, and otherwise value
            // equality decides, so two separately boxed true values compare equal.
            if (x == y) return true;
            if (x == null || y == null) return false;
            return x.Equals(y);
        }

        public int GetHashCode(object x)
        {
            return x.GetHashCode();
        }

        public object DeepCopy(object value)
        {
            return value;
        }

        public object Replace(object original, object target, object owner)
        {
            return original;
        }

        public object Assemble(object cached, object owner)
        {
            return cached;
        }

        public object Disassemble(object value)
        {
            return value;
        }

        public SqlType[] SqlTypes
        {
            get { return new[] { SqlType }; }
        }

        public Type ReturnedType
        {
            get { return typeof(bool); }
        }

        public void NullSafeSet(DbCommand st, object value, int index, bool[] settable, ISessionImplementor session)
        {
            NHibernateUtil.Byte.Set(st, value ?? 0, index, session);
        }

        public object NullSafeGet(DbDataReader rs, string name, ISessionImplementor session)
        {
            // A NULL column reaches the entity as false, never as null.
            return NHibernateUtil.Boolean.NullSafeGet(rs, name, session) ?? false;
        }
        #endregion

        #region ITypeHandler

        public override void Set(DbCommand cmd, object value, int index, ISessionImplementor session)
        {
            var value2 = (bool)value;
            NHibernateUtil.Byte.Set(cmd, value ?? 0, index, session);

        }

        #endregion
    }
}
