/*
 * Code-behind for a set of WPF windows whose constructors mostly just load their markup through
 * InitializeComponent. DataBinding is the exception: it builds a collection of Employee objects
 * and makes it the window's DataContext before loading its markup, so bindings declared there
 * resolve against that list. Inside the DradeTra namespace, the names Canvas, Grid, DockPanel,
 * StackPanel and WrapPanel refer to these windows, not to the WPF panel classes of the same name.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DradeTra
{
    /// <summary>
    /// Interaction logic for Window2.xaml
    /// </summary>
    public partial class Window2 : Window      
    {
        public Window2()
        {
            // Loads the window's compiled markup and connects its named elements, so those
            // elements are null until this call returns.
            InitializeComponent();
        }
    }

    /// <summary>
    /// Interaction logic for Canvas.xaml
    /// </summary>
    public partial class Canvas : Window
    {
        public Canvas()
        {
            InitializeComponent();
        }

    }

    /// <summary>
    /// Interaction logic for CustomLook.xaml
    /// </summary>
    public partial class CustomLook : Window
    {
        public CustomLook()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();

            Button button = new Button();
            button.Content = "Push Me";
        }
    }

    /// <summary>
    /// Interaction logic for WrapPanel.xaml
    /// </summary>
    public partial class WrapPanel : Window
    {
        public WrapPanel()
        {
            InitializeComponent();
        }
    }
    /// <summary>
    /// Holds a name and phone number for binding; its properties raise no change notification, so
    /// edits made after display do not refresh bound controls.
    /// </summary>
    public class Employee
    {
        private string _name;
        private string _phoneNbr;

        public Employee(string name, string phoneNbr)
        {
            _name = name;
            _phoneNbr = phoneNbr;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string PhoneNbr
        {
            get { return _phoneNbr; }
            set { _phoneNbr = value; }
        }
    }
    /// <summary>
    /// Interaction logic for Grid.xaml
    /// </summary>
    public partial class Grid : Window
    {
        public Grid()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Interaction logic for DockPanel.xaml
    /// </summary>
    public partial class DockPanel : Window
    {
        public DockPanel()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Interaction logic for DataBinding.xaml
    /// </summary>
    public partial class DataBinding : Window
    {
        private List<string> _stringList = new List<string>();

        public DataBinding()
        {
            // ObservableCollection reports additions and removals, so controls bound to it update
            // when items are added or removed later.
            ObservableCollection<Employee> employeeList = new ObservableCollection<Employee>();

            employeeList.Add(new Employee("Sample Person One", "555-0100"));
            employeeList.Add(new Employee("Sample Person Two", "555-0101"));

            _stringList.Add("test string 1");
            _stringList.Add("test string 2");

            // Set before InitializeComponent so that bindings created while the markup loads
            // already find the employee list.
            this.DataContext = employeeList;

            InitializeComponent();
        }
        /// <summary>
        /// Shows a message box every time the pointer enters the element this handler is attached
        /// to.
        /// </summary>
        private void button1_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MessageBox.Show("MouseEnter on button1");
        }
    }

    /// <summary>
    /// Interaction logic for StackPanel.xaml
    /// </summary>
    public partial class StackPanel : Window
    {
        public StackPanel()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }

    /// <summary>
    /// Interaction logic for RoutedEvents.xaml
    /// </summary>
    public partial class RoutedEvents : Window
    {
        public RoutedEvents()
        {
            InitializeComponent();
        }
    }
}
