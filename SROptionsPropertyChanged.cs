/// <summary>
/// Handler signature for a property change, given the sender and the property's name.
/// </summary>
public delegate void SROptionsPropertyChanged(object sender,
                                              string propertyName);
