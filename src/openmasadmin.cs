/*
 * Declares the PeriodType and Priority enums, with explicit values fixing each member's number.
 */
using System;
using System.ServiceModel;
using
System.Collections;

namespace OpenMas {
    public enum PeriodType {
        Year = 0,
        Month = 1,
        Week = 2,
        Day = 3,
    }
    
    [System.SerializableAttribute()]
    public enum Priority {
        Low = 0,
        Normal = 1,
        High = 2,
    }
}
