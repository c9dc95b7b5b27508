// The app's pages live in two namespaces that use each other's types, and build with the icon controls.
global using CrossApp;
global using PelnoVo;
global using FormsPlugin.Iconize;
