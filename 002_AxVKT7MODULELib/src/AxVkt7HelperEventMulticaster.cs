/*
 * Receives helper COM events and forwards each one to the owning AxVkt7Helper, which raises them
 * to its subscribers.
 */
namespace AxVKT7MODULELib {


  public class AxVkt7HelperEventMulticaster : VKT7MODULELib._IVkt7HelperEvents {
    
    private AxVkt7Helper parent;

    public AxVkt7HelperEventMulticaster(AxVkt7Helper parent) {
      this.parent = parent;
    }
    
    public virtual void CommEvent(int type, int count) {
      _IVkt7HelperEvents_CommEventEvent e = new _IVkt7HelperEvents_CommEventEvent(type, count);
      // The parent is passed as sender, not this multicaster.
      parent.RaiseOnCommEvent(parent, e);
    }

  }
}
