// Stand-in for System.Web.Entity, which Mono lacks: an empty assembly of that name, loaded by name by the workflow's XAML schema helper.
