/*
 * Marker attribute that applies only to fields and carries no data.
 */
using System;

namespace	Pellavo.Data.Rules
{
 [AttributeUsage(AttributeTargets.Field)]
 public sealed class	TourEntryAttribute : Attribute
 {
  public				TourEntryAttribute	()
  {
  }
 }
}
