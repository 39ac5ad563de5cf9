// Stand-in for System.ServiceModel.Activities (workflow messaging activities), which Mono lacks.
