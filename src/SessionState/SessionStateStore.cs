namespace SessionState {
  internal class SessionStateStore : PdfObjects.ElementBase {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SessionStateStore() {
      // Each construction runs the bootstrap initializer first.
      Bootstrap.Bootstrapper.Initialize();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    public virtual void ScopeName(string name) {
      // Forwards the name to the element's state bag, which is created on first use.
      GetStateBag().ScopeName(name);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private StateBag GetStateBag() {
      StateBag bag = (StateBag) GetAsDict(Codes.SymbolCode.dUcyuebjXNh);
      // When the lookup yields null, a new bag is stored under the same key, so later calls reuse
      // that bag rather than creating another.
      if (bag == null) {
        bag = new StateBag();
        SetEntry(Codes.SymbolCode.dUcyuebjXNh, bag);
      }
      return bag;
    }
  }
}
