using System.Collections.ObjectModel;

namespace Siemens.SinuTrain.FrameapplicationWPF {
  /// <summary>
  /// Subclass exists so XAML and bindings can name a concrete, non-generic collection type.
  /// </summary>
  public class SiTMachListElementCollection : ObservableCollection<SiTMachListElement> {
    // Der komplette Klasseninhalt ist vererbt
  }
}
