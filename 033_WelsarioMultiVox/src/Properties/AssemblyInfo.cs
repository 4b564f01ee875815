using Welsario.MultiVox.Configuration;

// Offers the modes of this assembly (classes with ModeAttribute) to the mode list.
[assembly: Plugable]
