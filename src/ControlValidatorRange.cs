/*
 * Checks that a control's value lies between two bounds. The generic validator converts the
 * control's text to T and asks a traits class whether from ≤ value ≤ to. The concise subclasses
 * fix T and a matching traits class for each numeric type. The DateTimePicker variant reads the
 * picker's Value directly and, unlike the generic validator, excludes both bounds.
 */
using System;
using System.Windows.Forms;

namespace Privivio.Forms {
  //
  // Range utils
  //

  public interface IControlValidatorRangeTraits<T> {
    /// <summary>
    /// Returns whether a is at most b. A traits class supplies this because the generic validator
    /// cannot apply &lt;= to an unconstrained T.
    /// </summary>
    bool LessEq(T a, T b);
  }

  public class ControlValidatorRangeUtilByte: IControlValidatorRangeTraits<Byte> {
    public bool LessEq(Byte a, Byte b) { return a <= b; }
  }

  public class ControlValidatorRangeUtilSByte: IControlValidatorRangeTraits<SByte> {
    public bool LessEq(SByte a, SByte b) { return a <= b; }
  }

  public class ControlValidatorRangeUtilShort: IControlValidatorRangeTraits<Int16> {
    public bool LessEq(Int16 a, Int16 b) { return a <= b; }
  }

  public class ControlValidatorRangeUtilUShort: IControlValidatorRangeTraits<UInt16> {
    public bool LessEq(UInt16 a, UInt16 b) { return a <= b; }
  }

  public class ControlValidatorRangeUtilInt: IControlValidatorRangeTraits<Int32> {
    public bool LessEq(Int32 a, Int32 b) { return a <= b; }
  }

  public class ControlValidatorRangeUtilUInt: IControlValidatorRangeTraits<UInt32> {
    public bool LessEq(UInt32 a, UInt32 b) { return a <= b; }
  }

  public class ControlValidatorRangeUtilLong: IControlValidatorRangeTraits<Int64> {
    public bool LessEq(Int64 a, Int64 b) { return a <= b; }
  }

  public class ControlValidatorRangeUtilULong: IControlValidatorRangeTraits<UInt64> {
    public bool LessEq(UInt64 a, UInt64 b) { return a <= b; }
  }

  /// <summary>
  /// A NaN value compares false against any bound, so text that parses to NaN is rejected.
  /// </summary>
  public class ControlValidatorRangeUtilSingle: IControlValidatorRangeTraits<Single> {
    public bool LessEq(Single a, Single b) { return a <= b; }
  }

  public class ControlValidatorRangeUtilDouble: IControlValidatorRangeTraits<Double> {
    public bool LessEq(Double a, Double b) { return a <= b; }
  }

  public class ControlValidatorRangeUtilDateTime: IControlValidatorRangeTraits<DateTime> {
    public bool LessEq(DateTime a, DateTime b) { 
      // Compares the DateTime values themselves, so a bound of local kind and a parsed value of
      // unspecified kind are ordered by their ticks.
      return a <= b;
    }
  }

  //
  // Range generic
  //

  public class ControlValidatorRange<T, TU>: IControlValidator where TU: IControlValidatorRangeTraits<T>, new() {
    /// <summary>
    /// This field is static, so every validator with the same T and TU shares one traits instance;
    /// the new() constraint lets it be created here.
    /// </summary>
    private static TU _util = new TU();
    private T _valueFrom;
    private T _valueTo;

    public ControlValidatorRange(T valueFrom, T valueTo) {
      _valueFrom = valueFrom;
      _valueTo = valueTo;
    }

    public bool Validate(Control control) {
      try {
        // Convert.ChangeType parses with the current culture. Empty text, non-numeric text, or a
        // value outside T's range (e.g. "300" for Byte) throws, and the catch turns that into
        // false.
        T value = (T)Convert.ChangeType(control.Text, typeof(T));
        // Both bounds are inclusive: a range of 1 to 10 accepts "1", "5" and "10" but rejects "0"
        // and "11".
        return (_util.LessEq(_valueFrom, value) && _util.LessEq(value, _valueTo));
      } catch (Exception) {
        return false;
      }
    }
  }

  //
  // Range concise
  //

  public class ControlValidatorRangeByte: ControlValidatorRange<Byte, ControlValidatorRangeUtilByte> {
    /// <summary>
    /// Each concise class only forwards its bounds to the generic base with the matching T and
    /// traits class.
    /// </summary>
    public ControlValidatorRangeByte(Byte valueFrom, Byte valueTo): base(valueFrom, valueTo) { }
  }

  public class ControlValidatorRangeSByte: ControlValidatorRange<SByte, ControlValidatorRangeUtilSByte> {
    public ControlValidatorRangeSByte(SByte valueFrom, SByte valueTo): base(valueFrom, valueTo) { }
  }

  public class ControlValidatorRangeShort: ControlValidatorRange<Int16, ControlValidatorRangeUtilShort> {
    public ControlValidatorRangeShort(Int16 valueFrom, Int16 valueTo): base(valueFrom, valueTo) { }
  }

  public class ControlValidatorRangeUShort: ControlValidatorRange<UInt16, ControlValidatorRangeUtilUShort> {
    public ControlValidatorRangeUShort(UInt16 valueFrom, UInt16 valueTo): base(valueFrom, valueTo) { }
  }

  public class ControlValidatorRangeInt: ControlValidatorRange<Int32, ControlValidatorRangeUtilInt> {
    public ControlValidatorRangeInt(Int32 valueFrom, Int32 valueTo): base(valueFrom, valueTo) { }
  }

  public class ControlValidatorRangeUInt: ControlValidatorRange<UInt32, ControlValidatorRangeUtilUInt> {
    public ControlValidatorRangeUInt(UInt32 valueFrom, UInt32 valueTo): base(valueFrom, valueTo) { }
  }

  public class ControlValidatorRangeLong: ControlValidatorRange<Int64, ControlValidatorRangeUtilLong> {
    public ControlValidatorRangeLong(Int64 valueFrom, Int64 valueTo): base(valueFrom, valueTo) { }
  }

  public class ControlValidatorRangeULong: ControlValidatorRange<UInt64, ControlValidatorRangeUtilULong> {
    public ControlValidatorRangeULong(UInt64 valueFrom, UInt64 valueTo): base(valueFrom, valueTo) { }
  }

  public class ControlValidatorRangeSingle: ControlValidatorRange<Single, ControlValidatorRangeUtilSingle> {
    public ControlValidatorRangeSingle(Single valueFrom, Single valueTo): base(valueFrom, valueTo) { }
  }

  public class ControlValidatorRangeDouble: ControlValidatorRange<Double, ControlValidatorRangeUtilDouble> {
    public ControlValidatorRangeDouble(Double valueFrom, Double valueTo): base(valueFrom, valueTo) { }
  }

  // 
  // Range DateTimePicker
  //

  public class ControlValidatorRangeDateTime: IControlValidator {
    private DateTime _valueFrom;
    private DateTime _valueTo;

    public ControlValidatorRangeDateTime(DateTime valueFrom, DateTime valueTo) {
      _valueFrom = valueFrom;
      _valueTo = valueTo;
    }

    public bool Validate(Control control) {
      try {
        DateTime value = ((DateTimePicker)control).Value;
        // Both bounds are exclusive, so a picker showing exactly _valueFrom or _valueTo fails. A
        // control that is not a DateTimePicker throws on the cast and is rejected.
        return (_valueFrom < value && value < _valueTo);
      } catch (Exception) {
        return false;
      }
    }
  }
}
