/*
 * Abstract Map_Exception passes its message to Exception; FeatureDataNotFoundException fixes that
 * message to one text.
 */
namespace RenneVio.Commands {
  using System;

  abstract class Map_Exception : Exception {
    internal Map_Exception(string message) : base(message) { }
  }
  class FeatureDataNotFoundException : Map_Exception {
    internal FeatureDataNotFoundException() : base("Feature data not found") { }
  }
}
