/*
 * Base class for view models that raises PropertyChanged so bindings refresh the named property.
 */
using System.ComponentModel;

namespace Siemens.SinuTrain.FrameapplicationWPF {
  public class SiTBaseVM : INotifyPropertyChanged {
    public event PropertyChangedEventHandler PropertyChanged;
    
    protected void UpdateProperty(string propertyName) {
      // Copying to a local keeps a concurrent unsubscribe from nulling the handler between check
      // and invoke.
      var propertyChanged = PropertyChanged;
      propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
